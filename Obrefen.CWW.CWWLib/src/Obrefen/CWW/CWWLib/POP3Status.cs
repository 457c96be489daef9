namespace Obrefen.CWW.CWWLib
{
   #region Status
   
   /// <summary>
   /// Successful is pinned to 1 and the failure codes after it count up from 2, so add new failures
   /// at the end to keep stored values stable.
   /// </summary>
   public enum POP3Status
      {
      NotAvailable = 0, 
      Successful = 1,
      MissingSettings,
      CannotCreateTempDir,
      CannotDecodeAttachment,
      CannotDecryptAttachment,
      CannotUncompressAttachment,
      CannotConnectToPOP3Server,
      CannotLogIntoPOP3Server,
      }

   #endregion
   }
