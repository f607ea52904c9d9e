/*
 * Opens a modal log preview form and supplies it with settings: the log procedure name, the
 * database name, a default row filter, the owner form and a procedure parameter object. Each
 * display method builds the form by type name through FormFactory and passes this component as a
 * constructor argument, so the form can read these properties and raise the component's On...
 * events. Those events let the hosting child form adjust columns, painting, double-clicks and the
 * procedure. The two display methods differ only in the XIsCustomLog flag and an extra true
 * argument. Any exception from creating or showing the form is reported in an error dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Albeno.Forme;
using Albeno.Windows.Controls.GalromexDialogs;
using Albeno.Factory;

namespace BibliotekaKlasa
{
    public partial class ZenlaRix_LogHelperComponent : Component, ISupportInitialize
    {
        #region Properties

        /// <summary>
        /// Created when the component is constructed, so it is not null unless the setter assigns
        /// null.
        /// </summary>
        private ZenlaRix_LogFileProcedureDefaulteParameters xParametriProcedure = new ZenlaRix_LogFileProcedureDefaulteParameters();
        [Browsable(false)]
        public ZenlaRix_LogFileProcedureDefaulteParameters XParametriProcedure
        {
            get { return xParametriProcedure; }
            set { xParametriProcedure = value; }
        }

        /// <summary>
        /// The DefaultValue matches the initializer, so the designer writes no assignment when the
        /// value is left unchanged.
        /// </summary>
        private string xLogProcedureName = "sp_PrikazLogAktivnosti";
        [Category("Albeno properties")]
        [Browsable(true)]
        [DefaultValue("sp_PrikazLogAktivnosti")]
        public string XLogProcedureName
        {
            get { return xLogProcedureName; }
            set { xLogProcedureName = value; }
        }

        private string xImeBaze = "Galromex";
        [Category("Albeno properties")]
        [Browsable(true)]
        [DefaultValue("Galromex")]
        public string XImeBaze
        {
            get { return xImeBaze; }
            set { xImeBaze = value; }
        }

        private string xDefaultRowFilter = "";
        [Browsable(true)]
        [DefaultValue("")]
        [Category("Albeno properties")]
        public string XDefaultRowFilter
        {
            get { return xDefaultRowFilter; }
            set { xDefaultRowFilter = value; }
        }

        private BaznaFormaApstract _parentForm;
        [Browsable(true)]
        [Category("Albeno properties")]
        public BaznaFormaApstract XOwner
        {
            get { return _parentForm; }
            set { _parentForm = value; }
        }

        /// <summary>
        /// Has no public setter. Each display method sets it, and it is false until one of them
        /// runs.
        /// </summary>
        private bool xIsCustomLog = false;
        [Browsable(false)]
        [Category("Albeno properties")]
        public bool XIsCustomLog
        {
            get { return xIsCustomLog; }
        }

        /// <summary>
        /// Each display method overwrites this and XFormNameSpace with fixed values before building
        /// the form type name.
        /// </summary>
        private string xFormName = "";
        [Browsable(false)]
        private string XFormName
        {
            get { return xFormName; }
            set { xFormName = value; }
        }

        private string xFormNameSpace = "";
        [Browsable(false)]
        private string XFormNameSpace
        {
            get { return xFormNameSpace; }
            set { xFormNameSpace = value; }
        }

        /// <summary>
        /// The LicenseManager check covers design time before a site is assigned, when DesignMode
        /// alone still reports false.
        /// </summary>
        protected bool IsInDesignMode
        {
            get
            {
                return DesignMode || (System.ComponentModel.LicenseManager.UsageMode ==
                System.ComponentModel.LicenseUsageMode.Designtime);
            }
        }
        #endregion Properties

        #region Constructors
        public ZenlaRix_LogHelperComponent()
        {
            InitializeComponent();
        }
        public ZenlaRix_LogHelperComponent(IContainer container)
        {
            // Adding to the container ties disposal of this component to the container, usually
            // the form's components collection.
            container.Add(this);

            InitializeComponent();
        }
        #endregion Constructors


        #region MethodsATSTART
        /// <summary>
        /// Once set to true, it is never reset. SetParentForm does nothing in design mode or when
        /// the parent is null.
        /// </summary>
        private bool parentShown = false;
        private void SetParentForm(BaznaFormaApstract parent)
        {
            if (!IsInDesignMode)
            {
                if (parent != null)
                {
                    if (!parentShown)
                    {
                        parentShown = true;
                    }
                }
            }
        }
        #endregion Methods

        #region Support
        /// <summary>
        /// Prikazivanje log dokumenta zasnovano na postojecoj proceduri, replaceword dokumentu i dostupnoj DGV koja je u Markup-u
        /// </summary>
        public void ZenlaRix_PrikaziLog()
        {
            if (!DesignMode)
            {
                XFormNameSpace = "epKontroleNew";
                XFormName = "ZenlaRix_LogFilePreview";

                // Reset explicitly so a flag left true by an earlier custom call does not carry
                // into a standard display.
                xIsCustomLog = false;

                try
                {
                    // The type name becomes "epKontroleNew.ZenlaRix_LogFilePreview", and the
                    // component is the only constructor argument. The using block disposes the
                    // form when ShowDialog returns.
                    using (BaznaFormaApstract newformLogFilePreview = FormFactory.KreirajFormu(XFormNameSpace, XFormNameSpace.ToString().Trim() + "." + XFormName.ToString().Trim(), new object[] { this }) as BaznaFormaApstract)
                    {
                        // If the form reports that its start precondition is not met, it is
                        // disposed without being shown.
                        if (newformLogFilePreview.IspunjenPreduslovZaStartovanje)
                        {
                            newformLogFilePreview.ShowDialog(Form.ActiveForm);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is shown. The exception is not rethrown, so
                    // callers continue normally.
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
            }
        }

        /// <summary>
        /// naziv forme { Set --> ZenlaRix_LogHelperComponent.Designer.cs --> Svi komentari pri dodavanju EVENT-a}
        /// OnZenlaRix_LogFilePreview_EpAlternateLayoutColumnsList
        /// OnZenlaRix_LogFilePreview_CustomCellPainting
        /// OnZenlaRix_LogFilePreview_FormatDgv
        /// OnZenlaRix_LogFilePreview_SetFormObjects
        /// OnZenlaRix_LogFilePreview_CustomProcedure
        /// OnZenlaRix_LogFilePreview_CustomCellDoubleClick
        /// </summary>
        public void ZenlaRix_PrikaziLogCustom()
        {
            if (!DesignMode)
            {
                XFormNameSpace = "epKontroleNew";
                XFormName = "ZenlaRix_LogFilePreview";

                // The form receives a second constructor argument, true, next to the component,
                // and can also read this flag through XIsCustomLog.
                xIsCustomLog = true;

                try
                {
                    using (BaznaFormaApstract newformLogFilePreview = FormFactory.KreirajFormu(XFormNameSpace, XFormNameSpace.ToString().Trim() + "." + XFormName.ToString().Trim(), new object[] { this, true }) as BaznaFormaApstract)
                    {
                        if (newformLogFilePreview.IspunjenPreduslovZaStartovanje)
                        {
                            newformLogFilePreview.ShowDialog(Form.ActiveForm);
                        }
                    }
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
            }
        }
        #endregion Support

        #region Implement interfaces
        /// <summary>
        /// Both methods are empty. They exist to satisfy ISupportInitialize, so designer-generated
        /// code can wrap property initialization in BeginInit and EndInit calls.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
        #endregion
    }
}
