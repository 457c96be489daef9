using System;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [CLSCompliant(true)]
    public class ManufacturerService : ManufacturerServiceBase
    {
        public ManufacturerService()
        {
        }

        /*------------------------------------------------------------
         * Function:    FindLikeName
         * 
         * Description: Given a string, try to find a Manufacturer in tht Manufacturer
         *              table that contains the same string.
         * 
         * Parameters:
         *              mfgNameInput
         *              mfgIdOutput
         *              mfgNameOutput   
         * 
         * Returns:     TRUE if success
         *              FALSE if fails with outputs = (0, "?")
         * 
         *------------------------------------------------------------*/ 
        public bool FindLikeName(string mfgNameInput, out int mfgIdOutput, out string mfgNameOutput)
        {
                // The outputs are set first so every false return leaves them at (0, "?").
                mfgIdOutput   = 0;
                mfgNameOutput = "?";

            TList<Manufacturer> manufacturers = GetAll();
                
            // With no manufacturers loaded, the outputs stay (0, "?").
            if ((manufacturers != null) && (manufacturers.Count > 0))
            {
                foreach (Manufacturer mfg in manufacturers) 
                {                    
                    // The match is an ordinal, case-sensitive substring test, and the first
                    // manufacturer in GetAll order that contains the input wins.
                    if (mfg.M_manufacturerName.Contains(mfgNameInput)) 
                    {
                        mfgNameOutput = mfg.M_manufacturerName;
                        mfgIdOutput   = mfg.M_manufacturerID;
                        return true;
                    }
                }
            }
            return false;
        }
        
        /*------------------------------------------------------------
         * Function:    FindByName
         * 
         * Description: Given a string, try to find a Manufacturer in tht Manufacturer
         *              table that is exactly the same as the search key.
         * 
         * Parameters:
         *              mfgNameInput
         *              mfgIdOutput
         *              mfgNameOutput   
         * 
         * Returns:     TRUE if success
         *              FALSE if fails with outputs = (0, "?")
         * 
         *------------------------------------------------------------*/ 
        public bool FindByName(string mfgNameInput, out int mfgIdOutput, out string mfgNameOutput)
        {
            mfgIdOutput   = 0;
            mfgNameOutput = "?";

            ManufacturerParameterBuilder parameterBuilder = new ManufacturerParameterBuilder();
            parameterBuilder.AppendEquals(ManufacturerColumn.M_manufacturerName, mfgNameInput);
            SqlFilterParameterCollection parameters = parameterBuilder.GetParameters();

            // Find runs a filtered query instead of loading the whole table the way FindLikeName
            // does.
            TList<Manufacturer> manufacturers = Find(parameters);
            if ((manufacturers != null) && (manufacturers.Count > 0))
            {
                // If several rows have the same name, only the first row returned by Find is used.
                Manufacturer mfg = manufacturers[0];
                mfgNameOutput    = mfg.M_manufacturerName;
                mfgIdOutput      = mfg.M_manufacturerID;
                return true;
            }
            return false;
        }

        /*------------------------------------------------------------
         * Function:    FindById
         * 
         * Description: Lookup a manufactuer by ID
         * 
         * Parameters:
         *              mfgIdInput
         *              mfgIdOutput
         *              mfgName   
         * 
         * Returns:     TRUE if success
         *              FALSE if fails with outputs = (0, "?")
         * 
         *------------------------------------------------------------*/ 
        public bool FindById(int mfgIdInput, out int mfgIdOutput, out string mfgName)
        {
            mfgIdOutput = 0;
            mfgName = "?";

            ManufacturerParameterBuilder parameterBuilder = new ManufacturerParameterBuilder();
            // The builder takes string values, so the ID is converted to text for the equality
            // filter.
            parameterBuilder.AppendEquals(ManufacturerColumn.M_manufacturerID, mfgIdInput.ToString());
            SqlFilterParameterCollection parameters = parameterBuilder.GetParameters();

            TList<Manufacturer> manufacturers = Find(parameters);
            if ((manufacturers != null) && (manufacturers.Count > 0))
            {
                // The ID output is taken from the found row rather than copied from the input.
                Manufacturer mfg = manufacturers[0];
                mfgName = mfg.M_manufacturerName;
                mfgIdOutput = mfg.M_manufacturerID;
                return true;
            }
            return false;
        }
    }
}
