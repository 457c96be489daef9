using System;
using System.Windows.Forms;
using Config_Utility.Validation;
using Obrefen.GARDETRA.WinFormsControls;
using Obrefen.GARDETRA.XDM.Utils;
using Xunit;

namespace Config_Utility.Tests
{
    public class ValidatorTests
    {
        public ValidatorTests()
        {
            TestHost.Init();
        }

        private static TextBox Box(string text)
        {
            return new TextBox { Text = text };
        }

        [Theory]
        [InlineData("", "SDE_SQL_SERVER_CANNOT")]
        [InlineData("   ", "SDE_SQL_SERVER_CANNOT")]
        public void ABlankRequiredField_IsRefusedWithItsOwnMessage(string value, string labelKey)
        {
            Validator validator = new Validator();
            string label = BaseAppContext.GetString(labelKey);
            validator.add(Box(value), label);

            DMException refused = Assert.Throws<DMException>(() => validator.validate());
            Assert.Equal(label, refused.Message);
        }

        [Fact]
        public void AfterARefusal_TheQueuedFieldsAreDropped()
        {
            Validator validator = new Validator();
            validator.add(Box(""), "blank");
            Assert.Throws<DMException>(() => validator.validate());

            validator.validate();
        }

        [Theory]
        // user name, password, confirmation, expected message key (null: accepted)
        [InlineData("cww", "longenough", "longenough", null)]
        [InlineData("", "longenough", "longenough", "SDE_USER_NAME_CANNOT1")]
        [InlineData("cww", "", "", "SDE_NEW_PASSWORD_CANNOT")]
        [InlineData("cww", "short", "short", "SDE_INVALID_PASSWORD_PASSWORD")]
        [InlineData("cww", "longenough", "", "SDE_CONFIRM_PASSWORD_CANNOT")]
        [InlineData("cww", "longenough", "LongEnough", "SDE_PASSWORDS_ENTERED_DO")]
        public void CreateAccount_NeedsAName_AnEightCharacterPassword_AndTheSameConfirmation(string user, string password, string confirm, string messageKey)
        {
            Validator validator = new Validator();
            validator.add(user, password, confirm);

            if (messageKey == null)
            {
                validator.validate();
                return;
            }
            DMException refused = Assert.Throws<DMException>(() => validator.validate());
            Assert.Equal(BaseAppContext.GetString(messageKey), refused.Message);
        }

        [Theory]
        [InlineData("old", "new", "new", null)]
        [InlineData("", "new", "new", "SDE_OLD_PASSWORD_CANNOT")]
        [InlineData("old", "new", "other", "SDE_PASSWORDS_ENTERED_DO")]
        [InlineData("old", "new", "", "SDE_CONFIRM_PASSWORD_CANNOT")]
        public void ChangePassword_NeedsTheOldPassword_AndTheSameNewOneTwice(string oldPassword, string newPassword, string confirm, string messageKey)
        {
            Validator validator = new Validator();
            validator.add("cww", oldPassword, newPassword, confirm);

            if (messageKey == null)
            {
                validator.validate();
                return;
            }
            DMException refused = Assert.Throws<DMException>(() => validator.validate());
            Assert.Equal(BaseAppContext.GetString(messageKey), refused.Message);
        }

        [Theory]
        [InlineData("", "pw", "SDE_USER_NAME_CANNOT1")]
        [InlineData("cww", "", "SDE_PASSWORDS_CANNOT_BE")]
        public void UserNameAndPassword_MustBothBeGiven(string user, string password, string messageKey)
        {
            Validator validator = new Validator();
            validator.add(user, Box(password));

            DMException refused = Assert.Throws<DMException>(() => validator.validate());
            Assert.Equal(BaseAppContext.GetString(messageKey), refused.Message);
        }
    }
}
