using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Security;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Holds the object being persisted together with its security context and, optionally, the
    /// transaction it takes part in.
    /// </summary>
    public class ContextView<Entity, Domain> where Entity : IEntity, new()
                                             where Domain : class
    {
        private Entity mPersistingObject;
        private TransactionManager mTransactionManager;
        private SecurityContext<Entity> mSecurityContext;

        /// <summary>
        /// All three members stay at their defaults until set through the properties.
        /// </summary>
        public ContextView()
        {
        }
        /// <summary>
        /// Basic constructor overload for business context view.
        /// </summary>
        /// <param name="persistingObject"></param>
        /// <param name="securityContext"></param>
        public ContextView(Entity persistingObject, SecurityContext<Entity> securityContext)
        {
            // This overload leaves TransactionManager null, so callers must not assume a
            // transaction is present.
            mPersistingObject = persistingObject;
            mSecurityContext = securityContext;
        }

        /// <summary>
        /// Extended constructor overload for business context view.
        /// </summary>
        /// <param name="persistingObject"></param>
        /// <param name="securityContext"></param>
        /// <param name="transactionManager"></param>
        public ContextView(Entity persistingObject, SecurityContext<Entity> securityContext, TransactionManager transactionManager)
        {
            mPersistingObject = persistingObject;
            mSecurityContext = securityContext;
            mTransactionManager = transactionManager;
        }

        public Entity PersistingObject
        {
            get
            {
                return mPersistingObject;
            }
            set
            {
                mPersistingObject = value;
            }
        }

        public SecurityContext<Entity> SecurityContext
        {
            get
            {
                return mSecurityContext;
            }
            set
            {
                mSecurityContext = value;
            }
        }

        /// <summary>
        /// Null unless supplied by the extended constructor or assigned here.
        /// </summary>
        public TransactionManager TransactionManager
        {
            get
            {
                return mTransactionManager;
            }

            set
            {
                mTransactionManager = value;
            }
        }
    }
}
