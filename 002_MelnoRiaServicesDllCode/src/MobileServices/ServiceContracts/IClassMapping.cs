/*
 * Maps objects between types, either into a new instance or into a given destination instance.
 */
namespace MelnoRia.Services.DllCode.MobileServices.ServiceContracts
{
    public interface IClassMapping
    {
        void Init();

        T Map<T>(object source);

        T2 Map<T1, T2>(T1 source);

        T2 Map<T1, T2>(T1 source, T2 destination);
    }
}
