/*
 * Declares generic delegates that return T and take zero to five arguments. The result type comes
 * first in the type parameters, followed by the argument types.
 */
namespace Rallerel.Bestellclient.App.LieferantenProvider.Dorleza
{
    public delegate T RemoteAktion<T>();
    public delegate T RemoteAktion<T, T1>(T1 param);
    public delegate T RemoteAktion<T, T1, T2>(T1 param1, T2 param2);
    public delegate T RemoteAktion<T, T1, T2, T3>(T1 param1, T2 param2, T3 param3);
    public delegate T RemoteAktion<T, T1, T2, T3, T4>(T1 param1, T2 param2, T3 param3, T4 param4);
    public delegate T RemoteAktion<T, T1, T2, T3, T4, T5>(T1 param1, T2 param2, T3 param3, T4 param4, T5 param5);
}
