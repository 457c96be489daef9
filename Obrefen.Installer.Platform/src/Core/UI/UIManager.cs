using System;
using Obrefen.Installer.Platform.InfoLogging;
using System.Globalization;
using Obrefen.Installer.Platform.Core.StringResolver;
using System.Windows.Forms;
using System.Threading;

namespace Obrefen.Installer.Platform.Core.UI
{
    public class UIManager : LoggingClass
    {
        public UIMode UIMode;
        public UIColorStyle UIColorStyle;
        public IStringResolver StringResolver;
        /// <summary>
        /// Captured from the thread that creates the manager, unless a constructor overrides it.
        /// </summary>
        public CultureInfo UICultureInfo = Thread.CurrentThread.CurrentUICulture;

        private static CultureInfo _ApplicationUICultureInfo = null;
        public static CultureInfo ApplicationUICultureInfo
        {
            get
            {
                // Until a culture is assigned, the getter follows the current thread's UI culture
                // instead of a fixed value.
                if (_ApplicationUICultureInfo == null)
                {
                    return Thread.CurrentThread.CurrentUICulture;
                }
                return _ApplicationUICultureInfo;
            }
            set
            {
                // Assigning null clears the stored culture but leaves the thread cultures as they
                // were.
                if (value != null)
                {
                    Thread.CurrentThread.CurrentCulture = value;
                    Thread.CurrentThread.CurrentUICulture = value;
                }
                _ApplicationUICultureInfo = value;
            }
        }

        /// <summary>
        /// The culture is captured once, when the type initialises. Changing
        /// ApplicationUICultureInfo later does not update this default resolver.
        /// </summary>
        private static IStringResolver _ApplicationUIStringResolver = new TranslationStringResolver(ApplicationUICultureInfo.LCID);
        public static IStringResolver ApplicationUIStringResolver
        {
            get
            {
                return _ApplicationUIStringResolver;
            }
            set
            {
                // Assigning null rebuilds the default resolver from the culture in effect now.
                if (value == null)
                {
                    _ApplicationUIStringResolver = new TranslationStringResolver(ApplicationUICultureInfo.LCID);
                }
                else
                {
                    _ApplicationUIStringResolver = value;
                }
            }
        }

        private static SynchronizationContext _ApplicationUIContext = null;
        public static SynchronizationContext ApplicationUIContext
        {
            get
            {
                // The context is captured lazily from whichever thread reads it first. That read
                // should happen on the UI thread, otherwise the wrong context, or null, gets
                // cached.
                if (_ApplicationUIContext == null)
                {
                    _ApplicationUIContext = SynchronizationContext.Current;
                }
                return _ApplicationUIContext;
            }
            set
            {
                _ApplicationUIContext = value;
            }
        }


        public static UIMode ApplicationUIMode = UIMode.Default;
        public static UIColorStyle ApplicationUIColorStyle = UIColorStyle.Default;

        /// <summary>
        /// Constructor
        /// </summary>
        public UIManager()
        {

        }

        public UIManager(UIMode uiMode)
        {
            this.UIMode = uiMode;
        }

        public UIManager(UIMode uiMode, UIColorStyle colorStyle)
        {
            this.UIMode = uiMode;
            this.UIColorStyle = colorStyle;
        }

        public UIManager(UIMode uiMode, UIColorStyle colorStyle, CultureInfo cultureInfo)
        {
            this.UIMode = uiMode;
            this.UIColorStyle = colorStyle;
            this.UICultureInfo = cultureInfo;
        }

        public UIManager(UIMode uiMode, UIColorStyle colorStyle, CultureInfo cultureInfo, IStringResolver stringResolver)
        {
            this.UIMode = uiMode;
            this.UIColorStyle = colorStyle;
            this.UICultureInfo = cultureInfo;
            this.StringResolver = stringResolver;
        }

        /// <summary>
        /// CreateForm method is used to create a new instance of the UI form template that was passed in.
        /// </summary>
        /// <typeparam name="T">Type of the UI Form Template that has implemented the IUIInterface</typeparam>
        public T CreateForm<T>() where T : IUIInterface
        {
            // T needs a public parameterless constructor, otherwise Activator throws.
            T form = (T)Activator.CreateInstance(typeof(T));
            form.UIManager = this;
            return form;
        }

        public bool IsRightToLeftCulture
        {
            get
            {
                return RightToLeft.IsSupportedRTLCulture(this.UICultureInfo.LCID);
            }
        }

        public static bool UseRightToLeftCulture()
        {
            if (RightToLeft.IsSupportedRTLCulture(ApplicationUICultureInfo.LCID))
            {
                logger.OutputImportant("[UseRightToLeftCulture]Valid RTL Culture: " + ApplicationUICultureInfo.DisplayName, null, 3);
                return true;
            }
            return false;
        }
    }
}
