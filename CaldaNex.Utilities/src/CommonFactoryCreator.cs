/*
 * Holds the one factory object shared by every caller and builds a new one whenever the requested
 * type differs from the cached one.
 */
using System;

namespace CaldaNex.Utilities
{
    public abstract class CommonFactoryCreator
    {
        protected static object m_FactoryBuilder;
        protected string m_Dsn;

        public static object GetInstance(Type type, string dsn)
        {
            // Only one slot exists: asking for the Access factory and then the Sql factory
            // replaces the cached object each time. The dsn argument is not used, and the type
            // needs a public parameterless constructor.
            if (m_FactoryBuilder == null || m_FactoryBuilder.GetType() != type)
            {
                m_FactoryBuilder = type.GetConstructor(Type.EmptyTypes).Invoke(null);
                return m_FactoryBuilder;    
            }
            else
            {
                return m_FactoryBuilder;
            }
        }
    }
}
