/// <summary>
/// Event signature whose payload is a ControlList alongside the sender.
/// </summary>
internal delegate void ChartEventHandler(object sender, ControlList e);
