/*
 * Declares only types, with no behaviour: a two-value fan level and the interfaces for a
 * temperature sensor with threshold signalling, its callback counterpart, a fan, a cooler, the
 * airco unit itself, and a store that gets and sets the target and fan level.
 */
namespace Airco
{
    using System;
    using TsmRTE;
    
    public enum FanLevel
    {
        LOW,
        HIGH,
    }

    public interface ISensor
    {
        Double GetTemperature();
        void SignalAbove(int Target);
        void SignalBelow(int Target);
        void Stop();
    }

    public interface ICbSensor
    {
        void CbAbove();
        void CbBelow();
        void CbStopped();
    }

    public interface IFan
    {
        void Stop();
        void ToLow();
        void ToHigh();
    }

    public interface ICooler
    {
        void Start();
        void Stop();
    }

    public interface IAirco
    {
        void On();
        void Off();
        FanLevel GetLevel();
        int GetTarget();
        void SetTarget(int Target);
        void Start();
        void Stop();
        void FanLow(); void FanHigh();
    }

    public interface INvm
    {
        int GetTarget();
        void SetTarget(int Target);
        FanLevel GetFanLevel();
        void SetFanLevel(FanLevel Level);
    }
}
