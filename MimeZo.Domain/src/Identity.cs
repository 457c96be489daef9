using System;

using MimeZo.Domain.Interfaces;
using MimeZo.Repository;
using MimeZo.Models;

using Obrefen.CWW;

namespace MimeZo.Domain
{
    public class Identity : IIdentity
    {
        private IdentityDB _identitydb;
        public Identity()
        {
           _identitydb = new IdentityDB();
        }
        /// <summary>
        /// Gives the identity a new Guid key only when it has none, then saves it; an existing key
        /// is kept.
        /// </summary>
        public void Save(MimeZo.Models.Identity model)
        {
            if (model.IdentityID == System.Guid.Empty)
            {
                model.IdentityID = System.Guid.NewGuid();
            }
            _identitydb.Save(model);
        }
    }
}
