/*
 * A driver provider names itself, gives its version, lists supported class and device names, and
 * registers a device by class and device name, returning a bool.
 */
using System;

namespace Rallerel.Herkules.SharedInterfaces.Hardware
{
    public interface IHardwareDriverProvider
    {
        string Name { get;}
        Version DriverVersion { get;}
        string[] SupportedClassNames {get;}
        string[] SupportedDeviceNames {get;}

        bool RegisterDevice(string className,string deviceName);
    }
}
