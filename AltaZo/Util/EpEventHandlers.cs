using AltaZo.Util.EpEvents;

namespace AltaZo.Util.EpEventHandlers
{
    /// <summary>
    /// Each delegate has the usual event shape of a sender plus a typed argument object. It can
    /// serve as the type of an event, and any method with a matching signature can be attached as a
    /// handler.
    /// </summary>
    public delegate void EpTextBoxBaseCancelEventHandler(object sender, EpTextBoxBaseCancelEventArgs e);
    public delegate void EpGrid_CustomColumnStyleValueDependenciesEvenHandler(object sender, EpGrid_CustomColumnStyleValueDependenciesEventArgs e);
    public delegate void EpPanelStavkiCurrentStavkaChangeEventHandler(object sender, EpPanelStavkiCurrentStavkaChangeEventArgs e);
    public delegate void EpPanelStavkiStavkaClickEventHandler(object sender, EpPanelStavkiStavkaClickEventArgs e);
    public delegate void EpPanelStavkiStavkaKeyEventHandler(object sender, EpPanelStavkiStavkaKeyEventArgs e);
    public delegate void EpCheckBoxEventHandler(object sender, EpCheckBoxEventArgs e);
    public delegate void EpKorekcijaRedUnosHandler(object sender, EpKorekcijaRedUnosEventArgs e);
    public delegate void EpKorekcijaRedUnosPredlogHandler(object sender, EpKorekcijaRedUnosPredlogEventArgs e);
    public delegate void EpCenovnikPredlogRedEventHandler(object sender, EpCenovnikPredlogRedEventArgs e);
    public delegate void EpMinMaxKolicinaRedEventHandler(object sender, EpMinMaxKolicinaRedEventArgs e);
    public delegate void EpUDCenovnikRedEventHandler(object sender, EpUDCenovnikRedEventArgs e);
    public delegate void EpFilterCbo195InitEventHandler(object sender, EpFilterCbo195InitEventArgs e);
}
