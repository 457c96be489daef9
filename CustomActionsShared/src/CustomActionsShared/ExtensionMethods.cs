using Microsoft.Deployment.WindowsInstaller;

namespace CustomActionsShared
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Returns null instead of throwing when the key is absent.
        /// </summary>
        public static string GetValueOrNull(this CustomActionData customActionData, string key)
        {
            string data = null;
            customActionData.TryGetValue(key, out data);
            return data;
        }
    }
}
