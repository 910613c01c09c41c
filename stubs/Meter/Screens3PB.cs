// Part of the meter stand-in (see Meter.cs): the frames of the three-phase live screens.
namespace MeterStandIn
{
    /// <summary>Three-phase flicker (_3PSBCSForm), header 0x00F8.</summary>
    [ShownBy(0x4F18)]
    class Flicker3P : Screen
    {
        public override void Enter(Meter meter)
        {
            meter.Send(0x00F8, new Payload().F(Meter.VOLMIN).B(meter.Wiring));
        }

        public override void Tick(Meter meter)
        {
            SignalModel m = meter.Model;
            meter.Send(0x00F8, new Payload().F(m.V).F(m.F, m.F, m.F).F(m.Pst).F(m.Plt));
        }
    }
}
