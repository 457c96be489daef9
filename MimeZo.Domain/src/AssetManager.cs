using System;

using MimeZo.Domain.Interfaces;
using MimeZo.Repository;
using MimeZo.Models;

using Obrefen.CWW;


namespace MimeZo.Domain
{
    /// <summary>
    /// Saves an asset record and its printer details, filling any empty child record key with a new
    /// Guid first.
    /// </summary>
    public class AssetManager : IAsset
    {
        private AssetDB _AssetDB;
        private PrinterInfoDB _PrinterInfoDB;

        public AssetManager()
        {
           _AssetDB = new AssetDB();
           _PrinterInfoDB = new PrinterInfoDB();
        }

        public void Save(MimeZo.Models.Asset model)
        {
            if (model.CustomPropertiesID == System.Guid.Empty)
            {
                model.CustomPropertiesID = System.Guid.NewGuid();
            }
            if (model.PrinterInfoID == System.Guid.Empty)
            {
                model.PrinterInfoID = System.Guid.NewGuid();
            }
            if (model.UserStatisticID == System.Guid.Empty)
            {
                model.UserStatisticID = System.Guid.NewGuid();
            }
            if (model.EIPID == System.Guid.Empty)
            {
                model.EIPID = System.Guid.NewGuid();
            }
            if (model.PrintControlsID == System.Guid.Empty)
            {
                model.PrintControlsID = System.Guid.NewGuid();
            }
            if (model.ApeosID == System.Guid.Empty)
            {
                model.ApeosID = System.Guid.NewGuid();
            }
            // The asset is saved before its printer details, and the details are skipped when
            // PrinterInfo is null.
            _AssetDB.Save(model);
            if (model.PrinterInfo != null)
            {
                // Copies the asset's printer info key onto the details so the saved details row
                // matches the key stored on the asset, including a key generated just above.
                model.PrinterInfo.PrinterInfoID = model.PrinterInfoID;
                _PrinterInfoDB.Save(model.PrinterInfo);
            }
        }    
    }
}
