#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [CLSCompliant(true)]
    public class MethodSettingsService : MethodSettingsServiceBase
    {
        protected DiscoveryStatisticsService m_discoveryStatisticsService = new DiscoveryStatisticsService();
        protected SweepSettingsService m_sweepSettingsService = new SweepSettingsService();
        public MethodSettingsService()
        {
        }

        public override bool Insert(MethodSettings entity)
        {

            // TypeName is always overwritten from MethodType, so any caller-supplied value is
            // discarded.
            entity.TypeName = ((TalriraDiscoveryConst.E_DiscoveryType)entity.MethodType).ToString();
            bool res = base.Insert(entity);
            if (res)
            {
                DiscoveryStatistics ds = new DiscoveryStatistics();
                // PrimKey is read only after base.Insert succeeds, since the stored key is what
                // links the statistics row.
                ds.MethodPK = entity.PrimKey;
                // An empty or null MethodName falls back to the type's enum name as the statistics
                // name.
                if (String.IsNullOrEmpty(entity.MethodName))
                {
                    ds.StatisticsName = ((TalriraDiscoveryConst.E_DiscoveryType)entity.MethodType).ToString();
                }
                else
                {
                    ds.StatisticsName = entity.MethodName;
                }

                // The statistics insert result is not checked; res reflects only the method
                // insert.
                m_discoveryStatisticsService.Insert(ds);
            }
            return res;
        }

        public override TList<MethodSettings> Insert(TList<MethodSettings> entityCollection)
        {
            // Each entity goes through the single-entity Insert so every one also gets a
            // statistics record, and the input list is returned as is.
            foreach(MethodSettings entity in entityCollection)
            {
                Insert(entity);
            }
            return entityCollection;
        }


        public int[] GetAllMethodPks()
        {
            TList<MethodSettings> methods = GetAll();
            int[] pks = new int[methods.Count];
            for (int i = 0; i < methods.Count; i++)
            {
                pks[i] = methods[i].PrimKey;
            }
            return pks;
        }


        public void SetTimeOutRetry(int methodPk, int timeOut, int retry)
        {
            MethodSettings settings = GetByPrimKey(methodPk);
            // An unknown key is silently ignored, with no update and no error.
            if (settings != null)
            {
                settings.Timeout = timeOut;
                settings.Retry = retry;
                Update(settings);
            }
        }


        public MethodSettings GetByName(String methodName)
        {
            MethodSettingsParameterBuilder parameterBuilder = new MethodSettingsParameterBuilder();

            parameterBuilder.AppendEquals(MethodSettingsColumn.MethodName, methodName);
            SqlFilterParameterCollection parameters = parameterBuilder.GetParameters();
            TList<MethodSettings> res = Find(parameters);

            if (res != null && res.Count > 0)
            {
                // Only the first match is returned when several methods share a name.
                return res[0];
            }
            return null;
        }


        public TList<MethodSettings> GetByType(TalriraDiscoveryConst.E_DiscoveryType type)
        {
            MethodSettingsParameterBuilder parameterBuilder = new MethodSettingsParameterBuilder();
            parameterBuilder.AppendEquals(MethodSettingsColumn.MethodType, ((int)type).ToString());

            SqlFilterParameterCollection parameters = parameterBuilder.GetParameters();
            return Find(parameters);
        }


        public TList<MethodSettings> GetAllVisibleMethods()
        {
            MethodSettingsParameterBuilder parameterBuilder = new MethodSettingsParameterBuilder();
            // Types numbered 10 and above are treated as hidden; the same cutoff is repeated in
            // GetAllVisibleByType.
            parameterBuilder.AppendLessThan(MethodSettingsColumn.MethodType, 10.ToString());

            SqlFilterParameterCollection parameters = parameterBuilder.GetParameters();
            return Find(parameters);
        }


        public TList<MethodSettings> GetAllVisibleByType(TalriraDiscoveryConst.E_DiscoveryType type)
        {
            if ( ((int)type) < 10 )
                return GetByType(type);
            else
                return new TList<MethodSettings>();
        }


        public override TList<MethodSettings> Delete(TList<MethodSettings> entityCollection)
        {
            foreach (MethodSettings method in entityCollection)
            {
                // Sweep settings rows hang off the method key, so they are removed before the
                // methods themselves are deleted.
                if (method.MethodType == (int)TalriraDiscoveryConst.E_DiscoveryType.SWEEP_IPv4 ||
                    method.MethodType == (int)TalriraDiscoveryConst.E_DiscoveryType.AUTO_DETECT ||
					method.MethodType == (int)TalriraDiscoveryConst.E_DiscoveryType.SWEEP_IPv6)
                {
                    m_sweepSettingsService.DeleteByMethodPk(method.PrimKey);
                }
            }
            return base.Delete(entityCollection);  
        }
    }
}
