/*
 * Converts RegBinder-derived objects to bytes and back.
 */
namespace BRITERIO.Serializers
{
    interface IRegBinderSerializer
    {
        byte[] Serialize<T>(T obj) where T : RegBinder;
        T Deserialize<T>(byte[] bytes) where T : RegBinder;
    }
}
