using AltaZo.Util.EpEvents;

namespace AltaZo.Util.EpEventHandlers
{
    public delegate void EpTextBoxBaseCancelEventHandler(object sender, EpTextBoxBaseCancelEventArgs e);
    public delegate void EpGrid_CustomColumnStyleValueDependenciesEvenHandler(object sender, EpGrid_CustomColumnStyleValueDependenciesEventArgs e);
    public delegate void EpPanelStavkiCurrentStavkaChangeEventHandler(object sender, EpPanelStavkiCurrentStavkaChangeEventArgs e);
    public delegate void EpPanelStavkiStavkaClickEventHandler(object sender, EpPanelStavkiStavkaClickEventArgs e);
    public delegate void EpPanelStavkiStavkaKeyEventHandler(object sender, EpPanelStavkiStavkaKeyEventArgs e);
    public delegate void EpCheckBoxEventHandler(object sender, EpCheckBoxEventArgs e);
}
