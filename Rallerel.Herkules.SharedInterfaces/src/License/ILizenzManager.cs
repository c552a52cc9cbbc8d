/*
 * Reports license state: attached dongles, demo and master-user flags, AktuelleSeriennummer and
 * ProgrammId. Each of these four values has its own change event. A settable IKeyManager handles
 * key coding.
 */
using System;
using Rallerel.Herkules.SharedInterfaces.Dongle;

namespace Rallerel.Herkules.SharedInterfaces.License
{
    public interface ILizenzManager
    {
        DongleData[] AttachedDongles { get; }

        bool IsDemoVersion { get; }
        bool IsMasterUser { get; }

        String AktuelleSeriennummer { get; }
        int ProgrammId { get; }

        event EventHandler OnSeriennummerChanged;
        event EventHandler OnProgrammIdChanged;

        event EventHandler OnDemoStatusChanged;
        event EventHandler OnMasterUserStatusChanged;


        IKeyManager KeyManager { get; set; }
    }
}
