using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.StringResolver
{
    public class MultiStringResolver : List<IStringResolver>, IStringResolver
    {
        public MultiStringResolver() : base() { }
        public MultiStringResolver(MultiStringResolver multiStringResolver) : base(multiStringResolver) { }

        #region IStringResolver Members

        /// <summary>
        /// Each resolver receives the output of the one before it, in list order. A resolver that
        /// throws is skipped and the text carries on unchanged to the next one, so a failure never
        /// stops the chain.
        /// </summary>
        public string Resolve(string stringToResolve)
        {
            foreach (IStringResolver individualResolver in this)
            {
                try
                {
                    stringToResolve = individualResolver.Resolve(stringToResolve);
                }
                catch { }
            }

            return stringToResolve;
        }

        #endregion
    }
}
