/*
 * Contract for device services: triggering vibration and reporting the system version.
 */
using System;

namespace Pribedor.Interfaces
{
    public interface IDeviceServices
    {
        void Vibrate();
        Version GetSystemVersion();
    }
}
