using System;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.Discovery.IxdeLix;
using System.Diagnostics;

namespace Obrefen.CWW.Discovery
{
    public interface IModelCapabilities
    {
       



        /// <summary>
        /// Replaces every stored model and capability row with the given lists inside one
        /// transaction.
        /// </summary>
        void FlushAndFillWithEncryptedStrings(ModelCapablityRelatedObjects modelCapablityRelatedObjects);

        List<ModelCapablityDataTransferObject> GetCapabilityValueForDevice(
            string strSysObjectID, string CapabilityName);

        /// <summary>
        /// Returns correct Capablity..
        /// currently a hack for Endeavor, in which the Endeavor SW is same whether Internal or External .
        /// So if found it returns by setting it yto External 
        /// </summary>
        /// <param name="strSysObjectID"></param>
        /// <param name="CapabilityName"></param>
        /// <returns></returns>
        List<ModelCapablityDataTransferObject> GetCorrectedCapabilityValueForDevice(
            string strSysObjectID, string CapabilityName);

        TList<Model> GetModelsForSysObjectID(string strSysObjectID);

        //---------------- Data Members

        TList<ModelCapability> Capabilities
        {
            get;
        }

        TList<ModelCapabilityXref> ListXrefCapabilities
        {
            get;
        }

        TList<Model> Models
        {
            get;
        }

        List<SysObjectID> SupportedSysObjectIDs
        {
            get;
        }

    } //end of public interface IModelCapabilities


    /// <summary>
    /// Looks up capability values by sysObjectID; model, capability and sysObjectID lists are read
    /// once and cached for the life of the instance.
    /// </summary>
    public class ModelCapabilities : IModelCapabilities
    {
        private const string DISCOVERY_EVENT_LOG_DEFAULT_SOURCE_NON_DEBUG = "talriraDiscoveryEventSource";
        //--------------- Data Members ---------------------------------------------
        private List<SysObjectID> _listSupportedSysObjectIDs = null;
        private TList<Model> _listModels = null;
        private TList<ModelCapabilityXref> _listXrefCapabilities = null;
        private TList<ModelCapability> _listCapabilities = null;

        TypeEnumService m_typeEnumService = new TypeEnumService();
        ModelCapabilityService m_modelCapabilityService = new ModelCapabilityService();
        ModelService m_modelService = new ModelService();
        ModelCapabilityXrefService m_modelCapabilityXrefService = new ModelCapabilityXrefService();
        ModelCapabilityDataXferService m_modelCapabilityDataXferService = new ModelCapabilityDataXferService();
        ModelCapabilityDataService m_modelCapabilityDataService = new ModelCapabilityDataService();


        //---------------- Public Methods ------------------------------------------
        public ModelCapabilities()
        {
        }


        /// <summary>
        /// First delete all data, but we need to delete records within
        /// transactions in order for foreign key constraints to work, so
        /// save result as we delete and read results back from all
        /// tables then write them all back into respointed tables
        /// This is done in a transaction so if any data read back
        /// from byte array cannot be coverted, the original state
        /// can be recovered
        /// </summary>
        /// <param name="modelCapablityRelatedObjects"></param>
        public void FlushAndFillWithEncryptedStrings(
            ModelCapablityRelatedObjects modelCapablityRelatedObjects)
        {
            // Stays null if creating the transaction throws, which the finally block checks before
            // rolling back.
            TransactionManager tm = null;
            bool bTransactionOk = false;
            try
            {
                 tm = DataRepository.Provider.CreateTransaction();
                tm.BeginTransaction();

                // Deletes run child tables before their parents so foreign keys never reference a
                // removed row: xrefs before models, data and data-xfer before capabilities,
                // capabilities before type enums.
                DataRepository.ModelCapabilityXrefProvider.Delete(tm,
                   m_modelCapabilityXrefService.GetAll());

                DataRepository.ModelProvider.Delete(tm,
                   m_modelService.GetAll());

                DataRepository.ModelCapabilityDataProvider.Delete(tm,
                    m_modelCapabilityDataService.GetAll());

                DataRepository.ModelCapabilityDataXferProvider.Delete(tm,
                    m_modelCapabilityDataXferService.GetAll());

                DataRepository.ModelCapabilityProvider.Delete(tm,
                    m_modelCapabilityService.GetAll());

                DataRepository.TypeEnumProvider.Delete(tm,
                    m_typeEnumService.GetAll());

                // Now write back all data read from related objects
                //, from database ...so we can read other objects ...
                m_typeEnumService.InsertWithIdentityData(tm,
                    modelCapablityRelatedObjects.TypeEnumList);

                m_modelService.InsertWithIdentityData(tm,
                    modelCapablityRelatedObjects.ModelList);

                m_modelCapabilityService.InsertWithIdentityData(tm,
                    modelCapablityRelatedObjects.ModelCapabilityList);

                m_modelCapabilityDataXferService.InsertWithIdentityData(tm,
                    modelCapablityRelatedObjects.ModelCapabilityDataXferList);


                m_modelCapabilityDataService.InsertWithIdentityData(tm,
                    modelCapablityRelatedObjects.ModelCapabilityDataList);

                m_modelCapabilityXrefService.InsertWithIdentityData(tm,
                    modelCapablityRelatedObjects.ModelCapabilityXrefList);

                // Set only after every delete and insert succeeds; any earlier throw leaves it
                // false so the finally block rolls back.
                bTransactionOk = true;
            }
            catch (System.InvalidOperationException ex)
            {
                // Only these three exception types are logged and swallowed; any other type still
                // rolls back but reaches the caller.
                new TalriraEventLog().WriteEntry(
                    DISCOVERY_EVENT_LOG_DEFAULT_SOURCE_NON_DEBUG,
                    "FlushAndFillWithEncryptedStrings ex=" + ex.ToString()
                    , EventLogEntryType.Error, 0, 0);
                return;
            }
            catch (System.Data.DataException ex)
            {
                new TalriraEventLog().WriteEntry(
                    DISCOVERY_EVENT_LOG_DEFAULT_SOURCE_NON_DEBUG,
                    "FlushAndFillWithEncryptedStrings ex=" + ex.ToString()
                    , EventLogEntryType.Error, 0, 0);
                return;
            }
            catch (System.Data.Common.DbException ex)
            {
                new TalriraEventLog().WriteEntry(
                     DISCOVERY_EVENT_LOG_DEFAULT_SOURCE_NON_DEBUG,
                    "FlushAndFillWithEncryptedStrings ex=" + ex.ToString()
                    , EventLogEntryType.Error, 0, 0);
                return;
            }
            finally
            {
                // Commit happens here rather than in the try, so a commit failure is not caught by
                // the handlers above.
                if (bTransactionOk)
                    tm.Commit();
                else
                    if (tm != null)
                        tm.Rollback();
            }
        }//end FlushAndFillWithEncryptedStrings


        /// <summary>
        /// With the given sysObjectID, determine what models apply to it.
        /// A model may have more that one sysObjectID...so all sysObjectIds
        /// associated with a given model apply to that one model.
        /// SysObject:   x.y.z.d.e.f.g.h.i
        /// Model SysObjs:  x.y.z, x.y.z.d, and x.y.z.d.e.f 
        /// In all of these cases x.y.z.d.e.f.g.h.i "is a" x.y.z.d.e.f
        /// So we return the Model associted with x.y.z.d.e.f, because
        /// all the data found using capabilities of that model will apply to 
        /// x.y.z.d.e.f.g.h.i as well.
        /// 
        /// There can be more than one model for each sysObjectID.... some 
        /// companies give hardware and software capabilities the same 
        /// sysObjID. Example, product "A" uses sysObjectID "x.y.z.d.e.f", but 
        /// for SNMP operation OnTime (attribute 1.3.6.1.2.1.43.10.2.1.3.1.1) 
        /// the device data disagree on the model name, some devices Return 
        /// "Ricoh Engine" others "Ricoh". Real devices use this naming 
        /// convention.
        /// </summary>
        /// <param name="strSysObjectID"></param>
        public TList<Model> GetModelsForSysObjectID(string strSysObjectID)
        {
            SysObjectID sysObjectID = new SysObjectID(strSysObjectID);
            // Note Match is == or > for each sysObj...save this in this sort
            List<SysObjectID> matchingSysObjectIds =
                SupportedSysObjectIDs.FindAll(
                    delegate(SysObjectID currentSysObjectID)
                    {
                        // Argument order matters: the device ID is tested for starting with each
                        // supported ID, not the other way round.
                        return sysObjectID.Matches(currentSysObjectID); 
                    }); 


           
            //-------Match with Model Attribute sysObjectID now....
            //-------Match with Model.SysObjectId
            TList<Model> returnListModels = Models.FindAll(
                delegate(Model model)
                {
                    //If Model ID found at all
                    return (matchingSysObjectIds.Contains(new SysObjectID(model.SysObjectID)));
                }); //end FindAll

            return returnListModels;
        }//end GetModelsForSysObjectID
        /// <summary>
        /// Currently only Endeavor, but Endeavor are going to be hardware external or 
        /// internal...but same software on both partners.  Like all other device the 
        /// sysObjetId and capablity entres and xref are tied to the Hardware....Endeavor
        /// only experiences this w/ its softare.
        /// 12/24/2012 5.6.1,5.6.30,4,30, 12/26/5.6.1 fpor s/w  
        /// if the the s/w was Endeavor, the data associated with attribute 1.3.6.1.4.1.253.8.62.1.19.5.1.2 SysObjID ,
        /// is set to External, remember t there is no model for the s/w , and latest s/w not yet seen , just the hardware choice
        /// </summary>
        /// <param name="strSysObjectID"></param>
        /// <param name="CapabilityName"></param>
        /// <returns></returns>
        public List<ModelCapablityDataTransferObject> GetCorrectedCapabilityValueForDevice(string strSysObjectID, string CapabilityName)
        {
            // Result is rewritten only when data was found and the device ID falls under either of
            // the two prefixes.
            List<ModelCapablityDataTransferObject> listDTO = GetCapabilityValueForDevice(strSysObjectID, CapabilityName);
            if (listDTO.Count > 0 && (strSysObjectID.StartsWith("1.3.6.1.4.1.253.8.62.1.19.5.6.") || strSysObjectID.StartsWith("1.3.6.1.4.1.253.8.62.1.19.4.30.")))
            {
                List<ModelCapablityDataTransferObject> listNew = new List<ModelCapablityDataTransferObject>();
                ModelCapablityDataTransferObject dataTransferObjectModified = null;
                // Only the first entry is kept and changed in place; the list is built fresh for
                // this call, so no other caller sees the change.
                dataTransferObjectModified = listDTO[0];
                dataTransferObjectModified.Value = "External" ;
                listNew.Add(dataTransferObjectModified);
                return listNew;
            }
            else
            {
                return listDTO;
            }

        }
        /// <summary>
        /// Returns an empty list, never null, when the capability name, the models or the data are
        /// not found.
        /// </summary>
        public List<ModelCapablityDataTransferObject> GetCapabilityValueForDevice(
            string strSysObjectID, string CapabilityName)
        {


            List<ModelCapablityDataTransferObject> listReturnObjects
                = new List<ModelCapablityDataTransferObject>();


            // Capability name lookup passes true to Find, so the name comparison is
            // case-insensitive if that flag means ignore-case.
            ModelCapability capability = Capabilities.Find(
                ModelCapabilityColumn.Name, CapabilityName, true);
            if (capability == null)
                return listReturnObjects;

            TList<Model> models =
                GetModelsForSysObjectID(strSysObjectID);
            if ((models == null)||(models.Count == 0))
                return listReturnObjects;

            // For the found model, find the capability-models for that
            // model...note size of this collection must be one or zero!
            // for a given find (model,capability)
            // We have found the model and mapped to data capatbility,
            // model with data refer.. now find capablity data, that
            // maps to capablity and modelCapabilityData...for
            // all found models..
            TList<ModelCapabilityDataXfer> dataXferRefs =
                GetDataByModelListAndCapabilityID(models, capability.ModelCapabilityID);
            if ((dataXferRefs == null)||(dataXferRefs.Count == 0))
                return listReturnObjects;

            foreach (ModelCapabilityDataXfer dataXferRef in dataXferRefs)
            {
                foreach (
                ModelCapabilityData modelCapabilityData in dataXferRef.ModelCapabilityDataCollection)
                {
                    // One output object per stored data value, so one capability can yield several
                    // entries for a device.
                    ModelCapablityDataTransferObject objReturnValue
                        = new ModelCapablityDataTransferObject();

                    // Copy from modelCapabilityDataXfer the protocol operations
                    objReturnValue.Operation = dataXferRef.Operation;
                    objReturnValue.SnmpOperation = dataXferRef.SNMPOperation;

                    // need to copy in the enum type data for
                    // operation types into TypeEnum
                    objReturnValue.TypeEnumName
                        = m_typeEnumService.GetByTypeEnumID(capability.TypeEnumID).Name;

                    objReturnValue.Value = modelCapabilityData.Value;
                    listReturnObjects.Add(objReturnValue);
                }//end foreach modelCapabilityData  
            }//end foreach dataXferRef in groupedXferRefs

            return listReturnObjects;
        }//end GetCapabilityValueForDevice

        /// <summary>
        /// Given a list of hardware models, find any capablities for
        /// the given capablitiyID to retrieve the data for
        /// </summary>
        /// <param name="listModels"></param>
        /// <param name="capabilityID"></param>
        /// <returns></returns>
        private TList<ModelCapabilityDataXfer>
            GetDataByModelListAndCapabilityID(TList<Model> listModels, int capabilityID)
        {
            TList<ModelCapabilityDataXfer> returnXferList = new TList<ModelCapabilityDataXfer>();

            TList<ModelCapabilityDataXfer> listCapabilityDataXfers =
                m_modelCapabilityDataXferService.GetByModelCapabilityID(capabilityID);

            // DeepLoad fills each xfer's xref and data collections, which this method and the
            // caller iterate.
            m_modelCapabilityDataXferService.DeepLoad(listCapabilityDataXfers);

            // go through each capability data xfer and search for capability
            // xrefs which include the given model..any that do put ...if
            // they id this model
            foreach (ModelCapabilityDataXfer dataXfer in listCapabilityDataXfers)
            {
                foreach (ModelCapabilityXref xref in dataXfer.ModelCapabilityXrefCollection)
                {
                    // An xfer is added once per matching xref, so one linked to two found models
                    // appears twice and its values are returned twice.
                    if (listModels.Find(ModelColumn.ModelID, xref.ModelID) != null)
                        //found one keep this xref in order to
                        // get the data or .....
                        returnXferList.Add(dataXfer);
                }//end for each xref
            }//end foreach dataXfer
            return returnXferList;
        }//end GetDataByModelListAndCapabilityID


        /// <summary>
        /// Cached on first read; FlushAndFillWithEncryptedStrings does not clear this cache, so it
        /// keeps the pre-flush models.
        /// </summary>
        public TList<Model> Models
        {
            get
            {
                //----------Fetch Models...in DB....only ---------------
                if (_listModels == null)
                {
                    _listModels = m_modelService.GetAll();
                }
                return _listModels;
            }
        }//end Models

        public TList<ModelCapabilityXref> ListXrefCapabilities
        {
            get
            {
                //----------Fetch Xref Capabilities...in DB....only ---------------
                if (_listXrefCapabilities == null)
                {
                    _listXrefCapabilities = m_modelCapabilityXrefService.GetAll();
                    m_modelCapabilityXrefService.DeepLoad(
                        _listXrefCapabilities);
                }
                return _listXrefCapabilities;
            }
        }//end ListXrefCapabilities
        
        public TList<ModelCapability> Capabilities
        {
            get
            {
                //----------Fetch Capabilities...in DB....only ---------------
                if (_listCapabilities == null)
                {
                    _listCapabilities = m_modelCapabilityService.GetAll();
                    m_modelCapabilityService.DeepLoad(_listCapabilities);
                }
                return _listCapabilities;
            }
        }//end Capabilities

        /// <summary>
        /// Convert all known Modal Sysobjects to a list, of SysObjectIds...
        /// ---------------------------------------
        /// To make this work, we need to put 
        /// 5.5.113.6.16
        /// 5.5.113
        /// 5.5.113.6.
        /// into the list
        /// to match 
        /// 5.5.113.6.16.x
        /// 5.5.113.x
        /// 5.5.113.6.x
        /// but not x...obrefen
        /// </summary>
        public List<SysObjectID> SupportedSysObjectIDs
        {
            get
            {
                if (_listSupportedSysObjectIDs == null)
                {
                    // Built from the cached Models, one entry per model, so duplicate IDs appear
                    // more than once.
                    _listSupportedSysObjectIDs = new List<SysObjectID>();
                    Models.ForEach(delegate(Model model)
                    {
                        _listSupportedSysObjectIDs.Add(new SysObjectID(model.SysObjectID));
                    });
                }
                return _listSupportedSysObjectIDs;
            }
        }//end SupportedSysObjectIDs

    }//end public class ModelCapabilities : IModelCapilities
}
