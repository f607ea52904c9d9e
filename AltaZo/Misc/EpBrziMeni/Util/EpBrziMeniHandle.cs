/*
 * Keeps one user's quick menu of icon shortcuts in memory as an EpBrziMeniUseraXML object and
 * moves it between three places: the database, an XML file in a BrziMeni folder under the
 * application directory, and the EpBMItem controls on an EpBMeni panel. The constructor loads the
 * state through SetKolekcijaIkona, which prefers the database, and the IZ_BAZE flag then decides
 * whether later saves go to the file or to the database. LoadBrziMeniItemsPostavka turns stored
 * entries into controls. The add, remove and image-change methods edit the in-memory collection.
 * UnloadBrziMeniItemsPostavka reads positions back from the controls, saves and clears the panel,
 * so it is the step that persists database-mode edits. The position helpers search pixel by pixel
 * for a free 64 by 60 slot, and the database helpers replace the user's rows in one transaction by
 * deleting them and bulk-copying new ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AltaZo.Misc.EpBrziMeni.EpXmlHelper;
using System.Data;
using BibliotekaKlasa;
using BazneKlase;
using AltaZo.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Albeno.Systems;
using Albeno.Windows.Controls.GalromexDialogs;
using Albeno.Systems.Configurations;
using System.Data.SqlClient;
using Albeno.Init;
using System.Drawing.Imaging;
using System.Linq;
using Albeno.Kontroleri.Utils;

namespace AltaZo.Misc.EpBrziMeni.Util
{
    /// <summary>
    /// Each method reads or replaces the shared xBrziMeniUsera, so a change made through one method
    /// is what the next one sees.
    /// </summary>
    public class EpBrziMeniHandle
    {
        /// <summary>
        /// Header values plus the item collection. Its IZ_BAZE flag picks the save target: false
        /// writes the XML file, true goes through SaveXmlBrziMeniUserApl. SetKolekcijaIkona and
        /// XML-mode loads may replace the whole object, so a reference taken from BrziMeniUsera
        /// before those calls can go stale.
        /// </summary>
        private EpBrziMeniUseraXML xBrziMeniUsera = null;        
        private string xItems_XML_Default_Folder = string.Empty;        
        
        #region KONSTRUKTOR
        /// <summary>
        /// Order matters here: the object and its collection are created first, then the stored
        /// menu is loaded into them.
        /// </summary>
        public EpBrziMeniHandle()
        {
            xBrziMeniUsera = new EpBrziMeniUseraXML();
            // SetKolekcijaIkona reads this collection's CollectionName to build the file path, and
            // it does so outside any try block, so the collection must exist before that call.
            xBrziMeniUsera.ObjektiBrzogMenia = new EpBMItemXMLObjectCollection();            
            // Loading happens at construction, so a new handle already holds the menu from the
            // database or the file.
            SetKolekcijaIkona();            
        }        
        #endregion        

        #region OPERACIJE SA IKONAMA BRZOG MENIA

        /// <summary>
        /// Loads the menu for the active user, with the database taking priority. If the database
        /// returns nothing usable, the XML file is loaded and immediately saved to the database, so
        /// the next start reads from the database. IZ_BAZE is then set, as it is if anything throws,
        /// so later saves target the database and not the file.
        /// </summary>
        public void SetKolekcijaIkona()
        {
            // The path is taken from the collection that exists before the reset below replaces
            // it, so later calls build the same path only if each new collection reports the same
            // CollectionName.
            string fileName = Items_XML_Default_Folder + xBrziMeniUsera.ObjektiBrzogMenia.CollectionName.Trim();

            try
            {
                // A failure to create the folder is ignored; a later file read then fails and
                // lands in the outer catch instead.
                if (!Directory.Exists(Items_XML_Default_Folder))
                {
                    Directory.CreateDirectory(Items_XML_Default_Folder);
                }
            }
            catch { }

            // Starts from an empty collection because EpGetBrziMeniUserApl only appends rows to
            // it; a second call without this reset would list each item twice.
            xBrziMeniUsera.ObjektiBrzogMenia = new EpBMItemXMLObjectCollection();

            try
            {
                // True only when the procedure returned a header row; in that case IZ_BAZE is
                // already set by that method and the file is not read at all.
                if (!this.EpGetBrziMeniUserApl(this.xBrziMeniUsera))
                {
                    // The object read from the file replaces the whole field, so anything the
                    // database call appended before failing is dropped.
                    xBrziMeniUsera = (EpBrziMeniUseraXML)EpObjectXMLSerializer.Load(xBrziMeniUsera, fileName, new Type[] { typeof(EpBrziMeniUseraXML) });

                    xBrziMeniUsera.DatumPoslednjePostavke = System.DateTime.Now;

                    // SaveXmlBrziMeniUserApl does not throw back here, so IZ_BAZE below is set
                    // even when the copy into the database failed.
                    this.SaveXmlBrziMeniUserApl(xBrziMeniUsera);
                    xBrziMeniUsera.IZ_BAZE = true;
                }
            }
            catch
            {
                // This also covers a missing or unreadable XML file, so the menu starts with
                // whatever the object already holds, usually the empty collection.
                xBrziMeniUsera.IZ_BAZE = true;
            } 
        }

        /// <summary>
        /// Adds a shortcut for the given item's form to the in-memory collection at the first free
        /// slot; it does not put a control on brziMeni. In XML mode the file is rewritten at once,
        /// in database mode the entry stays in memory until UnloadBrziMeniItemsPostavka saves it.
        /// Any exception is swallowed, and the whole body is skipped while Setuj.pRazvoj is true.
        /// </summary>
        public void SacuvajBrziMeniItemUsera(EpBMeni brziMeni, EpBMItem it)
        {
            if(!Setuj.pRazvoj)
            {
            
                try
                {                    
                    bool DaLiSeDodaje = true;
                    EpBMItemXMLObject itBrzogMenia;
                    Point NovaPozicija_X_Y;
                    string fileName;

                    #region VEC POSTOJI TAKVA STAVKA                    
                    // Forma_ID is the identity of an entry: a second shortcut to the same form is
                    // refused with an error dialog showing its label, and nothing is added.
                    foreach (EpBMItemXMLObject item in xBrziMeniUsera.ObjektiBrzogMenia)
                    {
                        itBrzogMenia = (EpBMItemXMLObject)item;

                        if (itBrzogMenia.Forma_ID == it.Forma_Id)
                        {
                            PorukaDlg.PrikaziGresku("Stavka menia " + it.EpLabelText.Trim() + " već postoji ubačena u brzi meni");
                            DaLiSeDodaje = false;
                            break;
                        }
                    }
                    #endregion

                    if (DaLiSeDodaje)
                    {
                        #region UBACIVANJE U OBJEKAT

                        itBrzogMenia = new EpBMItemXMLObject();
                        itBrzogMenia.ObjectName = it.Name;
                        itBrzogMenia.Forma_ID = it.Forma_Id;
                        itBrzogMenia.Forma_Namespace = it.FormaNamespace.ToString();

                        itBrzogMenia.Forma_Naziv = it.Forma_Naziv.ToString();
                        itBrzogMenia.Icon_Text = it.EpLabelText.ToString();
                        //izračunajPozicijuX_Y
                        NovaPozicija_X_Y = GetPozicija_X_Y(brziMeni, false);

                        itBrzogMenia.Icon_location_X = NovaPozicija_X_Y.X;
                        itBrzogMenia.Icon_location_Y = NovaPozicija_X_Y.Y;
                        // This cast throws if the item's image is not a Bitmap; that happens
                        // before the Add below, so the entry is then dropped without a message.
                        itBrzogMenia.Icon_Image = (Bitmap)it.EpBMItemImage;

                        xBrziMeniUsera.ObjektiBrzogMenia.Add(itBrzogMenia);

                        #region UBACIVANJE XML
                        // In database mode nothing is written here; the new entry reaches the
                        // database only through a later save of the whole menu.
                        if (!xBrziMeniUsera.IZ_BAZE)
                        {
                            fileName = Items_XML_Default_Folder + xBrziMeniUsera.ObjektiBrzogMenia.CollectionName.Trim();
                            EpObjectXMLSerializer.Save(xBrziMeniUsera, fileName, new Type[] { typeof(EpBrziMeniUseraXML) });
                        }
                        #endregion

                        #endregion
                    }
                }
                catch
                {
                    
                }
            }
        }      
        
        /// <summary>
        /// Persists the current layout and empties the panel. The collection is rebuilt from the
        /// EpBMItem controls, so icons the user has dragged are saved at their new Location,
        /// entries removed from the panel are dropped, and controls of other types are ignored.
        /// Skipped while Setuj.pRazvoj is true.
        /// </summary>
        public void UnloadBrziMeniItemsPostavka(EpBMeni brziMeni)
        {
            if(!Setuj.pRazvoj)
            {
                
                try
                {
                    string fileName = Items_XML_Default_Folder + xBrziMeniUsera.ObjektiBrzogMenia.CollectionName.Trim();

                    try
                    {
                        // Clearing first makes the saved collection mirror the panel exactly. If
                        // an exception hits mid-loop, the collection stays partial, nothing is
                        // saved and the panel keeps its controls.
                        xBrziMeniUsera.ObjektiBrzogMenia.Clear();
                        EpBMItemXMLObject itBrzogMenia;
                        foreach (Control currItem in brziMeni.Controls)
                        {
                            if (currItem is EpBMItem)
                            {

                                itBrzogMenia = new EpBMItemXMLObject();
                                itBrzogMenia.ObjectName = ((EpBMItem)currItem).Name;
                                itBrzogMenia.Forma_ID = ((EpBMItem)currItem).Forma_Id;
                                itBrzogMenia.Forma_Namespace = ((EpBMItem)currItem).FormaNamespace.ToString();
                                itBrzogMenia.Forma_Naziv = ((EpBMItem)currItem).Forma_Naziv.ToString();
                                itBrzogMenia.Icon_Text = ((EpBMItem)currItem).EpLabelText.ToString();
                                itBrzogMenia.Icon_location_X = ((EpBMItem)currItem).Location.X;
                                itBrzogMenia.Icon_location_Y = ((EpBMItem)currItem).Location.Y;
                                itBrzogMenia.Icon_Image = (Bitmap)((EpBMItem)currItem).EpBMItemImage;
                                xBrziMeniUsera.ObjektiBrzogMenia.Add(itBrzogMenia);
                            }
                        }
                        // The timestamp goes into the header row in database mode or into the
                        // serialized object in file mode.
                        xBrziMeniUsera.DatumPoslednjePostavke = System.DateTime.Now;

                        #region UBACIVANJE XML

                        // The same flag that was set at load decides the target; in database mode
                        // all of the user's existing rows are deleted and written again.
                        if (!xBrziMeniUsera.IZ_BAZE)
                        {
                            EpObjectXMLSerializer.Save(xBrziMeniUsera, fileName, new Type[] { typeof(EpBrziMeniUseraXML) });
                        }
                        else
                        {
                            this.SaveXmlBrziMeniUserApl(xBrziMeniUsera);
                        }
                        #endregion

                        // In database mode the controls are removed even when the write failed,
                        // because that path reports its errors itself; a throwing file save skips
                        // this step and leaves the panel as it was.
                        brziMeni.Controls.Clear();                        
                    }
                    catch
                    {
                        
                    }
                }
                catch 
                { 
                }
            }
        }        

        /// <summary>
        /// Creates one EpBMItem control per stored entry at its saved position. Existing controls
        /// are not removed first, so calling it twice without UnloadBrziMeniItemsPostavka in
        /// between shows each icon twice. Skipped while Setuj.pRazvoj is true; any exception stops
        /// the loop with the controls added so far left in place.
        /// </summary>
        public void LoadBrziMeniItemsPostavka(EpBMeni brziMeni)
        {
            if(!Setuj.pRazvoj)
            {
                
                try
                {
                    string fileName = Items_XML_Default_Folder + xBrziMeniUsera.ObjektiBrzogMenia.CollectionName.Trim();
                    #region UCITAVANJE POSTAVKE
                    // In XML mode the file is read again and replaces the in-memory object, so the
                    // panel shows what was last saved; in database mode the collection loaded at
                    // construction, plus any edits since, is used as it is.
                    if (!xBrziMeniUsera.IZ_BAZE)
                        xBrziMeniUsera = (EpBrziMeniUseraXML)EpObjectXMLSerializer.Load(xBrziMeniUsera, fileName, new Type[] { typeof(EpBrziMeniUseraXML) });

                    #endregion

                    EpBMItem It;
                    foreach (EpBMItemXMLObject MyItXmlObject in xBrziMeniUsera.ObjektiBrzogMenia)
                    {
                        It = new EpBMItem();
                        It.Name = MyItXmlObject.ObjectName;
                        // Every control gets the file path, even in database mode where that file
                        // is not used for saving.
                        It.Item_XML_Path = fileName;
                        It.Forma_Id = MyItXmlObject.Forma_ID;
                        It.FormaNamespace = MyItXmlObject.Forma_Namespace;
                        It.Forma_Naziv = MyItXmlObject.Forma_Naziv;                        
                        It.EpLabelText = MyItXmlObject.Icon_Text;
                        It.Location = new System.Drawing.Point(MyItXmlObject.Icon_location_X, MyItXmlObject.Icon_location_Y);                        
                        It.EpBMItemImage = MyItXmlObject.Icon_Image;                        

                        brziMeni.Controls.Add(It);

                        // Colour and visibility are set after the control has joined brziMeni;
                        // alpha 0 makes its background fully transparent.
                        It.BackColor = Color.FromArgb(0, 0, 0, 0);
                        It.Visible = true;                        
                        // Each new control is raised above the earlier ones, so where icons
                        // overlap the later entry is drawn on top.
                        It.BringToFront();
                    }
                }
                catch
                { }
            }
        }        

        /// <summary>
        /// Removes the first entry whose Forma_ID matches from the collection and the given control
        /// from the panel, and returns true only when the entry was found. Nothing is saved here:
        /// the removal reaches storage at the next UnloadBrziMeniItemsPostavka, or in XML mode at
        /// the next add that rewrites the file. Returns false while Setuj.pRazvoj is true or after
        /// any exception.
        /// </summary>
        public bool BrziMeniItemRemove(EpBMeni brziMeni,EpBMItem it)
        {
            bool Obrisano=false;
            if(!Setuj.pRazvoj)
            {
                
                try
                {
                    EpBMItemXMLObject itIkonica  = null;           
                    //iterira kroz sve objekte Brziog Menija i pronalazi ih                 
                    foreach (EpBMItemXMLObject itIkonica1 in xBrziMeniUsera.ObjektiBrzogMenia)
                    {
                        // Matching is by form, not by control, so the entry removed is the one for
                        // the same form as it.
                        if (itIkonica1.Forma_ID == it.Forma_Id)
                        {
                            itIkonica = itIkonica1;
                            break;
                        }
                    }

                    if (itIkonica != null)
                    {
                        if (xBrziMeniUsera.ObjektiBrzogMenia.Contains(itIkonica))
                        {
                            xBrziMeniUsera.ObjektiBrzogMenia.Remove(itIkonica);
                            // The control is removed by reference, so it must be the instance
                            // actually on brziMeni; Invalidate(true) repaints the panel and its
                            // children to clear the gap.
                            brziMeni.Controls.Remove(it);
                            brziMeni.Invalidate(true);
                            Obrisano = true;
                        }
                    }
                }
                catch
                { }
            }
            return Obrisano;
        }        

        /// <summary>
        /// Opens EpUpdateBMItem modally for the icon and, when it closes with DialogResult.Yes,
        /// copies the new image and text onto the control and onto every stored entry with the same
        /// Forma_ID. Any other result leaves control and collection unchanged. Like the remove
        /// method, it saves nothing itself.
        /// </summary>
        public void BrziMeniItemImageChange(EpBMItem it)
        {
            if(!Setuj.pRazvoj)
            {
                
                try
                {
                    EpUpdateBMItem myIcon = new EpUpdateBMItem(it);
                    myIcon.ShowDialog();
                    if (myIcon.DialogResult == DialogResult.Yes)
                    {
                        // The control is updated first; the stored entries below take their values
                        // back from it, so both end up identical.
                        it.EpBMItemImage = myIcon.NovaSlika;
                        it.EpLabelText = myIcon.NoviTextIkone;
                        //iterira kroz sve objekte Brziog Menija i pronalazi ih                 
                        foreach (EpBMItemXMLObject itIkonica1 in xBrziMeniUsera.ObjektiBrzogMenia)
                        {                            
                            // There is no break here, so every entry for the same form is updated,
                            // not only the first.
                            if (itIkonica1.Forma_ID == it.Forma_Id)
                            {
                                itIkonica1.Icon_Text = it.EpLabelText.ToString();
                                // The cast throws for a non-Bitmap image; the exception is
                                // swallowed after the control and any earlier entries have already
                                // changed.
                                itIkonica1.Icon_Image = (Bitmap)it.EpBMItemImage; 
                            }
                        }
                        myIcon.Dispose();
                    }
                }       
                catch 
                { 
                }
            }
        }

        #endregion

        #region POMOCNE METODE

        /// <summary>
        /// Returns the top-left corner of the first place where a 64 by 60 icon fits without
        /// touching another. Candidates run column by column: x from 0 to 640 and, for each x, y
        /// from 0 to 438, so the area fills downward first. With AutoArrange the EpBMItem controls
        /// on brziMeni are the obstacles, otherwise the stored entry positions are. If no place is
        /// free, or anything throws, (0,0) is returned.
        /// </summary>
        public Point GetPozicija_X_Y(EpBMeni brziMeni,bool AutoArrange)
        {
            //izračunavanje prve slobodne pozicije kada se podašava
            Point MyPoint = new Point(0, 0);
            try
            {
                int D, G, X1, Y1, X2, Y2;
                X1 = 0;
                Y1 = 0;
                X2 = 0;
                Y2 = 0;

                int PocetakX, KrajX;
                int PocetakY, KrajY;

                int Xpromenljivo, Ypromenljivo;

                // The search area has this fixed size, not the size of brziMeni, so a panel of
                // another size still gets slots for a 705 by 499 area.
                Rectangle rect = new Rectangle(new Point(0, 0), new Size(705, 499));

                #region ODREDJIVANJE VELIKE SLOBODNE PLOCE - Xmax,Ymax
                Xpromenljivo = 0;
                // The limits keep a whole icon inside the area: 705 - 64 = 641 and 499 - 60 = 439,
                // and the loops stop one below each.
                int MaxX = (rect.Width - 64);

                Ypromenljivo = 0;
                int MaxY = (rect.Height - 60);
                EpBMItem currItem = null;
                bool DaLiJe;

                // Every candidate pixel is tested against every obstacle, so the cost grows with
                // area times icon count; a full area means about 280,000 candidates.
                for (int i = 0; i < MaxX; i++)
                {
                    Xpromenljivo = i;
                    PocetakX = Xpromenljivo;
                    KrajX = PocetakX + 64;

                    for (int j = 0; j < MaxY; j++)
                    {
                        Ypromenljivo = j;
                        PocetakY = Ypromenljivo;
                        KrajY = PocetakY + 60;
                        DaLiJe = false;
                        if (AutoArrange)
                        {

                            // Controls of other types on the panel are not obstacles.
                            foreach (Control it in brziMeni.Controls)
                            {

                                if (it is EpBMItem)
                                {
                                    currItem = (EpBMItem)it;
                                    D = currItem.Location.X;
                                    G = currItem.Location.Y;
                                    X1 = D;
                                    Y1 = G;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    // For boxes of equal size this edge test is the same as
                                    // overlap of closed ranges: two icons collide when their x
                                    // starts differ by at most 64 and their y starts by at most
                                    // 60. Touching counts, so free slots lie at least 65 or 61
                                    // pixels apart.
                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            #region KADA TREBA DA SORTIRA ONDA UNUTAR STATICKE KOLEKCIJE ZAPISA
                            // The same test against stored coordinates, used when the new entry
                            // has no control yet.
                            foreach (EpBMItemXMLObject pom in xBrziMeniUsera.ObjektiBrzogMenia)
                            {
                                X1 = pom.Icon_location_X;
                                Y1 = pom.Icon_location_Y;
                                X2 = X1 + 64;
                                Y2 = Y1 + 60;
                                if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                {
                                    if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                    {
                                        DaLiJe = true;
                                        break;
                                    }
                                }
                            }

                            #endregion
                        }
                        #region KALKULACIJA TACKE KOJA JE SLOBODNA

                        // The first free candidate ends the search, so the result has the lowest
                        // free x and, within that column, the lowest free y.
                        if (DaLiJe == false)
                        {
                            MyPoint = new Point(PocetakX, PocetakY);
                            return MyPoint;
                        }
                        #endregion
                    }
                }                
                #endregion
            }
            catch { }
            return MyPoint;
        }

        /// <summary>
        /// Finds the free slot closest to where the dragged icon CurrIt now lies. Eight searches
        /// start at its Location: four pair a rising or falling x with a rising or falling y, and
        /// each set of four is run twice, once with x in the outer loop and once with y. The
        /// dragged control is skipped by its Forma_Id, so it is not an obstacle to itself. The
        /// candidate with the smallest Manhattan distance wins; if no search finds space the result
        /// is (-1,-1).
        /// </summary>
        public Point GetPozicija_X_Y_Drop(EpBMeni brziMeni,EpBMItem CurrIt)
        {
            Point MyPoint = new Point(0, 0);

            try
            {
                
                int PX, Q, X1, Y1, X2, Y2;
                X1 = 0;
                Y1 = 0;
                X2 = 0;
                Y2 = 0;

                int PocetakX, KrajX;
                int PocetakY, KrajY;

                PocetakX = 0;
                // Unlike GetPozicija_X_Y, the limits come from the real panel size, less one icon.
                int MaxX = brziMeni.Width- 64;

                PocetakY = 0;
                int MaxY = brziMeni.Height- 60;

                EpBMItem currItem = null;

                bool DaLiJe;

                // (-1,-1) marks a search that found nothing; both the outer loops and the final
                // comparison test for a negative X.
                Point NajblizaPozicija_TopLeft = new Point(-1, -1);
                Point NajblizaPozicija1_BottomRight = new Point(-1, -1);
                Point NajblizaPozicija2_TopRight = new Point(-1, -1);
                Point NajblizaPozicija3_BottomLeft = new Point(-1, -1);
                Point NajblizaPozicija11_TopLeft = new Point(-1, -1);
                Point NajblizaPozicija12_BottomRight = new Point(-1, -1);
                Point NajblizaPozicija22_TopRight = new Point(-1, -1);
                Point NajblizaPozicija23_BottomLeft = new Point(-1, -1);
                // All eight searches start from this point, so the dragged icon's current spot is
                // itself the first candidate in each.
                Point CurrPoint = new Point(CurrIt.Location.X, CurrIt.Location.Y);

                #region TChange TopLeft
             
                // Both rising: for each column from the current x, rows from the current y upward;
                // the first free row ends that column's scan, and the outer loop stops as soon as
                // a point is set.
                for (int iX = CurrPoint.X; iX < MaxX; iX++)
                {
                    PocetakX = iX;
                    KrajX = PocetakX + 64;

                    for (int iY = CurrPoint.Y; iY < MaxY; iY++)
                    {
                        PocetakY = iY;
                        KrajY = PocetakY + 60;
                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                // Entries with the same form as the dragged icon are skipped, so
                                // an item can move to a slot that overlaps its own old position.
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija_TopLeft = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija_TopLeft.X > -1)
                        break;
                }
                
                #endregion


                #region TChange TopRight
                
                for (int iX = CurrPoint.X; iX < MaxX; iX++)
                {
                    PocetakX = iX;
                    KrajX = PocetakX + 64;

                    // Falling loops stop above 0, so row 0 and column 0 are never tried in the
                    // falling directions.
                    for (int iY = CurrPoint.Y; iY > 0; iY--)
                    {
                        PocetakY = iY;
                        KrajY = PocetakY + 60;
                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija2_TopRight = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija2_TopRight.X > -1)
                        break;
                }
                
                #endregion

                #region TChange BottomRight
                
                // x falling, y rising, with x in the outer loop.
                for (int iX = CurrPoint.X; iX > 0; iX--)
                {
                    PocetakX = iX;
                    KrajX = PocetakX + 64;

                    for (int iY = CurrPoint.Y; iY < MaxY; iY++)
                    {
                        PocetakY = iY;
                        KrajY = PocetakY + 60;
                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija1_BottomRight = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija1_BottomRight.X > -1)
                        break;
                }
                
                #endregion

                #region TChange BottomLeft
                
                // Both falling, with x in the outer loop.
                for (int iX = CurrPoint.X; iX > 0; iX--)
                {
                    PocetakX = iX;
                    KrajX = PocetakX + 64;

                    for (int iY = CurrPoint.Y; iY > 0; iY--)
                    {
                        PocetakY = iY;
                        KrajY = PocetakY + 60;
                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija3_BottomLeft = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija3_BottomLeft.X > -1)
                        break;
                }
                
                #endregion

                #region CChange TopLeft

                // The same four direction pairs follow, but with y in the outer loop: these keep
                // the current row and move sideways when they can, while the earlier four keep the
                // current column and move vertically.
                for (int iY = CurrPoint.Y; iY < MaxY; iY++)
                {
                    PocetakY = iY;
                    KrajY = PocetakY + 60;
                    for (int iX = CurrPoint.X; iX < MaxX; iX++)
                    {
                        PocetakX = iX;
                        KrajX=PocetakX +64;

                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija11_TopLeft = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija11_TopLeft.X > -1)
                        break;
                }
                #endregion

                #region CChange BottomRight
                
                // y rising, x falling, with y in the outer loop.
                for (int iY = CurrPoint.Y; iY < MaxY; iY++)
                {
                    PocetakY = iY;
                    KrajY = PocetakY + 60;
                    for (int iX = CurrPoint.X; iX > 0; iX--)
                    {
                        PocetakX = iX;
                        KrajX = PocetakX + 64;

                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija12_BottomRight = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija12_BottomRight.X > -1)
                        break;
                }
                #endregion

                #region CChange TopRight
                
                // y falling, x rising, with y in the outer loop.
                for (int iY = CurrPoint.Y; iY > 0; iY--)
                {
                    PocetakY = iY;
                    KrajY = PocetakY + 60;
                    for (int iX = CurrPoint.X; iX < MaxX; iX++)
                    {
                        PocetakX = iX;
                        KrajX = PocetakX + 64;

                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija22_TopRight = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija22_TopRight.X > -1)
                        break;
                }
                #endregion

                #region CChange BottomLeft
                
                // Both falling, with y in the outer loop.
                for (int iY = CurrPoint.Y; iY > 0; iY--)
                {
                    PocetakY = iY;
                    KrajY = PocetakY + 60;
                    for (int iX = CurrPoint.X; iX > 0; iX--)
                    {
                        PocetakX = iX;
                        KrajX = PocetakX + 64;

                        DaLiJe = false;

                        foreach (Control it in brziMeni.Controls)
                        {
                            if (it is EpBMItem)
                            {
                                currItem = (EpBMItem)it;
                                if (currItem.Forma_Id != CurrIt.Forma_Id)
                                {
                                    PX = currItem.Location.X;
                                    Q = currItem.Location.Y;
                                    X1 = PX;
                                    Y1 = Q;
                                    X2 = X1 + 64;
                                    Y2 = Y1 + 60;

                                    if ((X1 >= PocetakX && X1 <= KrajX) || (X2 >= PocetakX && X2 <= KrajX))
                                    {
                                        if ((Y1 >= PocetakY && Y1 <= KrajY) || (Y2 >= PocetakY && Y2 <= KrajY))
                                        {
                                            DaLiJe = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!DaLiJe)
                        {
                            NajblizaPozicija23_BottomLeft = new Point(PocetakX, PocetakY);
                            break;
                        }
                    }
                    if (NajblizaPozicija23_BottomLeft.X > -1)
                        break;
                }

                #endregion

                // Picks the closest candidate by |dx| + |dy|. Comparisons use strict <, so on a
                // tie the candidate checked first wins, in the order of the checks below. Example:
                // CurrIt at (100,100) over another icon at (100,100): the first search gives
                // (100,161) at distance 61, the next gives (100,39) also at 61 and loses the tie,
                // and the row searches give 65, so (100,161) is returned.
                int MinRazlika = 100000;
                int MovePx = -1;
                int MovePy = -1;

                int NewMinRazlika = 100000;

                if (NajblizaPozicija_TopLeft.X >=0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija_TopLeft.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija_TopLeft.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija_TopLeft.X;
                        MovePy = NajblizaPozicija_TopLeft.Y;
                    }
                }
                if (NajblizaPozicija2_TopRight.X >= 0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija2_TopRight.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija2_TopRight.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija2_TopRight.X;
                        MovePy = NajblizaPozicija2_TopRight.Y;
                    }
                }
                if (NajblizaPozicija1_BottomRight.X >= 0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija1_BottomRight.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija1_BottomRight.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija1_BottomRight.X;
                        MovePy = NajblizaPozicija1_BottomRight.Y;
                    }
                }
                if (NajblizaPozicija3_BottomLeft.X >= 0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija3_BottomLeft.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija3_BottomLeft.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija3_BottomLeft.X;
                        MovePy = NajblizaPozicija3_BottomLeft.Y;
                    }
                }

                if (NajblizaPozicija11_TopLeft.X >= 0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija11_TopLeft.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija11_TopLeft.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija11_TopLeft.X;
                        MovePy = NajblizaPozicija11_TopLeft.Y;
                    }
                }
                if (NajblizaPozicija22_TopRight.X >= 0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija22_TopRight.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija22_TopRight.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija22_TopRight.X;
                        MovePy = NajblizaPozicija22_TopRight.Y;
                    }
                }
                if (NajblizaPozicija12_BottomRight.X >= 0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija12_BottomRight.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija12_BottomRight.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija12_BottomRight.X;
                        MovePy = NajblizaPozicija12_BottomRight.Y;
                    }
                }
                if (NajblizaPozicija23_BottomLeft.X >= 0)
                {
                    NewMinRazlika = Math.Abs(CurrPoint.X - NajblizaPozicija23_BottomLeft.X) + Math.Abs(CurrPoint.Y - NajblizaPozicija23_BottomLeft.Y);
                    if (NewMinRazlika < MinRazlika)
                    {
                        MinRazlika = NewMinRazlika;
                        MovePx = NajblizaPozicija23_BottomLeft.X;
                        MovePy = NajblizaPozicija23_BottomLeft.Y;
                    }
                }

                // If no search succeeded, MovePx and MovePy are still -1, so callers need to check
                // for a negative point before moving the icon.
                MyPoint = new Point(MovePx, MovePy);

                return MyPoint;
            }
            catch (Exception ex)
            {
                // Errors show the full exception text, and the method then returns (0,0), because
                // MyPoint is only changed right before the normal return.
                MessageBox.Show(ex.ToString());
            }
            return MyPoint;
        }

        /// <summary>
        /// Copies every row of dt into one table of the named database in a single WriteToServer
        /// call and returns true on success. With no column mappings SqlBulkCopy matches columns by
        /// position, so dt's column order must match the destination table. Errors are shown in a
        /// dialog and give false.
        /// </summary>
        public bool BulkCopy(string baza, string destinationTableName, DataTable dt)
        {
            bool success = false;


            using (SqlConnection conn = new SqlConnection(AppSettingsHelper.FormirajKonekcioniStringZaBazu(baza)))
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
            {
                bulkCopy.DestinationTableName = destinationTableName;
                try
                {
                    conn.Open();

                    bulkCopy.WriteToServer(dt);
                    success = true;
                }
                catch (Exception ex)
                {
                    PorukaDlg.PrikaziGresku(ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }

            return success;
        }

        /// <summary>
        /// Replaces one user's quick-menu rows as a unit: the stored procedure deletes them for
        /// kor_id, then each DataTable is bulk-copied into the table name at the same index, all in
        /// one transaction. destinationTableNames and dts must line up one to one; a shorter dts
        /// throws, which rolls everything back. Returns true only after the commit.
        /// </summary>
        public bool BulkBrziMeniDeleteInsert(string baza, string[] destinationTableNames, DataTable[] dts, long kor_id)
        {
            bool success = false;


            using (SqlConnection conn = new SqlConnection(AppSettingsHelper.FormirajKonekcioniStringZaBazu(baza)))
            {
                using (SqlCommand command = new SqlCommand("sp_DeleteKorAplBrziMeni", conn))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add(new SqlParameter("@kor_id", kor_id));

                    SqlTransaction stran = null;
                    try
                    {
                        conn.Open();
                        stran=conn.BeginTransaction();

                        command.Transaction = stran;

                        // The delete runs first and inside the transaction, so it only takes
                        // effect if every insert below also succeeds.
                        command.ExecuteNonQuery();


                        // The bulk copy is given the open transaction so its inserts commit or
                        // roll back together with the delete.
                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.Default, stran))
                        {
                            for (int i = 0; i < destinationTableNames.Length; i++)
                            {
                                // One SqlBulkCopy is reused; only the destination changes between
                                // tables, and columns map by position.
                                bulkCopy.DestinationTableName = destinationTableNames[i];
                                bulkCopy.WriteToServer(dts[i]);                                
                            }
                        }

                        if (stran != null)
                            stran.Commit();
                        conn.Close();
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes the delete as well, so a failed insert leaves the user's
                        // previous rows in place. A failure during rollback is shown first, then
                        // the original error.
                        try
                        {
                            if (stran != null)
                                stran.Rollback();

                            if (conn.State != ConnectionState.Closed)
                                conn.Close(); 
                        }
                        catch (Exception exc)
                        {
                            PorukaDlg.PrikaziGresku(exc.Message);
                        }
                        PorukaDlg.PrikaziGresku(ex.Message);
                    }
                }
            }

            return success;
        }
        
        /// <summary>
        /// Reads the active user's menu through sp_GetKorisnikAplBrziMeni, which must return at
        /// least two tables: the header first, the items second. Items are appended to
        /// brziMeniUsera.ObjektiBrzogMenia without clearing it. Returns true and sets IZ_BAZE only
        /// when the header table has a row; an empty header gives false even if item rows exist,
        /// and any exception gives false with the items read so far left in the collection.
        /// </summary>
        public bool EpGetBrziMeniUserApl(EpBrziMeniUseraXML brziMeniUsera)
        {
            bool Dohvaceno = false;
            DataSet zbir = null;
            try
            {
                string procedureAction = "sp_GetKorisnikAplBrziMeni";
                object[,] parameters = new object[1, 2];
                parameters[0, 0] = "@kor_id";
                // The same user ID is used as the key when saving, so reads and writes address the
                // same rows.
                parameters[0, 1] = AktivanKorisnik.ID;

                zbir = epDataObjects.KreirajDatasetPodaci(procedureAction, parameters);
                if (zbir != null)
                {
                    if (zbir.Tables.Count > 1)
                    {
                        //ucitava zaglavlje
                        if (zbir.Tables[0].Rows.Count > 0)
                        {
                            // With several header rows each one overwrites the previous, so the
                            // last row wins.
                            foreach (DataRow dataRow in zbir.Tables[0].Rows)
                            {
                                brziMeniUsera.DaLIDefault = Convert.ToBoolean(dataRow["DaLIDefault"]);
                                brziMeniUsera.DatumPoslednjePostavke = AspExt.AspToDateTime(dataRow["DatumPoslednjePostavke"].ToString());
                                brziMeniUsera.Fk_KorisnikApl = AspExt.AspToInt32(dataRow["Fk_KorisnikApl"]);
                            }

                            EpBMItemXMLObject itBrzogMenia;
                            // Item rows are read only when a header row exists; their order
                            // becomes the collection order and so the order in which controls are
                            // later created.
                            foreach (DataRow dataRow in zbir.Tables[1].Rows)
                            {
                                itBrzogMenia = new EpBMItemXMLObject();
                                itBrzogMenia.ObjectName = dataRow["ObjectName"].ToString();
                                itBrzogMenia.Forma_ID = AspExt.AspToInt32(dataRow["Forma_ID"]);
                                itBrzogMenia.Forma_Namespace = dataRow["Forma_Namespace"].ToString();
                                itBrzogMenia.Forma_Naziv = dataRow["Forma_Naziv"].ToString();
                                itBrzogMenia.Icon_Text = dataRow["Icon_Text"].ToString();
                                itBrzogMenia.Icon_location_X = AspExt.AspToInt32(dataRow["Icon_location_X"]);
                                itBrzogMenia.Icon_location_Y = AspExt.AspToInt32(dataRow["Icon_location_Y"]);
                                // A NULL column arrives as DBNull, which the as cast turns into
                                // null before conversion.
                                byte[] imgBytes = (dataRow["Icon_Image"] as byte[]);
                                itBrzogMenia.Icon_Image = EpExtendedMethodes.ZenlaRix_ByteArrayToImage(imgBytes) as Bitmap;

                                brziMeniUsera.ObjektiBrzogMenia.Add(itBrzogMenia);
                            }

                            brziMeniUsera.IZ_BAZE = true;
                            Dohvaceno = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return Dohvaceno;
        }
        
        /// <summary>
        /// Writes the in-memory menu to the database as a full replacement for the active user. It
        /// fills the shared DB_Util header and item tables, whose columns must match the
        /// destination tables by position because the bulk copy uses no mappings, and hands both to
        /// BulkBrziMeniDeleteInsert. It does nothing when either table is null and swallows any
        /// exception while building rows; database errors are shown by BulkBrziMeniDeleteInsert.
        /// </summary>
        public void SaveXmlBrziMeniUserApl(EpBrziMeniUseraXML brziMeniUsera)
        {
            if (DB_Util.tBrziMeniZaglavlje != null)
            {
                if (DB_Util.tBrziMeniStavke != null)
                {
                    try
                    {
                        //brise se tabela
                        DB_Util.tBrziMeniZaglavlje.Clear();
                        DB_Util.tBrziMeniStavke.Clear();

                        //ubacivanje baznog reda u bazu
                        DataRow red = DB_Util.tBrziMeniZaglavlje.NewRow();
                        red["DaLIDefault"] = AspExt.AspToBoolean(brziMeniUsera.DaLIDefault);
                        red["DatumPoslednjePostavke"] = brziMeniUsera.DatumPoslednjePostavke;
                        // The user key comes from AktivanKorisnik, not from the stored
                        // Fk_KorisnikApl, so the menu is always saved under the user who is logged
                        // in.
                        red["Fk_KorisnikApl"] = AspExt.AspToInt32(AktivanKorisnik.ID);

                        // Exactly one header row is written per save, whatever the object held
                        // before.
                        DB_Util.tBrziMeniZaglavlje.Rows.Add(red);
                        DB_Util.tBrziMeniZaglavlje.AcceptChanges();


                        //ubacivanje stavki u datatable
                        foreach (EpBMItemXMLObject itBrzogMenia in brziMeniUsera.ObjektiBrzogMenia)
                        {
                            red = DB_Util.tBrziMeniStavke.NewRow();
                            red["Fk_KorisnikApl"] = AspExt.AspToInt32(AktivanKorisnik.ID);                            
                            red["ObjectName"] = itBrzogMenia.ObjectName.ToString();
                            red["Forma_ID"] = AspExt.AspToInt32(itBrzogMenia.Forma_ID);
                            red["Forma_Namespace"] = itBrzogMenia.Forma_Namespace.ToString();
                            red["Forma_Naziv"] = itBrzogMenia.Forma_Naziv.ToString();
                            red["Icon_Text"] = itBrzogMenia.Icon_Text.ToString();
                            red["Icon_location_X"] = AspExt.AspToInt32(itBrzogMenia.Icon_location_X);
                            red["Icon_location_Y"] = AspExt.AspToInt32(itBrzogMenia.Icon_location_Y);
                            // Images are shrunk to a 32 by 32 JPEG; an image that fails to convert
                            // or comes out too large is stored as an empty array.
                            red["Icon_Image"] = BitmapToByteArray(itBrzogMenia.Icon_Image);

                            DB_Util.tBrziMeniStavke.Rows.Add(red);
                        }
                        DB_Util.tBrziMeniStavke.AcceptChanges();

                        //upisivanje u bazu
                        string upitBaza = "Galromex";

                        // Header table first, item table second, in the same order as the
                        // DataTable array below; the bulk copy pairs them by index.
                        string[] destinationTables = new string[] {
                            "dbo.s_KorisnikAplBrziMeniDefault",
                            "dbo.s_KorisnikAplBrziMeniStavka"
                        };

                        // The database name is fixed here; AppSettingsHelper builds the connection
                        // string from it, and the return value is ignored.
                        BulkBrziMeniDeleteInsert(upitBaza, destinationTables, new DataTable[] { DB_Util.tBrziMeniZaglavlje , DB_Util.tBrziMeniStavke }, AktivanKorisnik.ID);
                    }
                    catch
                    { }
                }
            }
        }
        
        /// <summary>
        /// Turns an icon into bytes for the database: the image is redrawn at 32 by 32 with bicubic
        /// interpolation, encoded as JPEG at quality 95, and the bytes are returned. An empty array
        /// comes back when the result exceeds 8000 bytes or any step throws, for example when
        /// itIcon_Image is null.
        /// </summary>
        private byte[] BitmapToByteArray(Bitmap itIcon_Image)
        {
            byte[] slika = new byte[0];
            try
            {               

                // The fixed 32 by 32 canvas keeps the stored size small whatever the source, and
                // ignores aspect ratio: a 64 by 48 image is squeezed into a square.
                Image img1 = new Bitmap(32, 32);
                using (Graphics g = Graphics.FromImage(img1))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(itIcon_Image, 0, 0, 32, 32);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    // The JPEG encoder is looked up by its format GUID among the installed GDI+
                    // encoders.
                    var jpgEncoder = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);

                    System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);

                    // Quality 95 trades size for sharpness; a lower value gives smaller arrays and
                    // so makes the size limit below less likely to apply.
                    myEncoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 95L);

                    img1.Save(ms, jpgEncoder, myEncoderParameters);

                    slika = ms.ToArray();
                }
                // Output above 8000 bytes is discarded, so such an icon is saved with no image at
                // all.
                if (slika.Length > 8000)
                    slika = new byte[0];
            }
            catch
            { }

            return slika;
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Returns the live object, not a copy, so changes made through it change this handle's
        /// state directly.
        /// </summary>
        public EpBrziMeniUseraXML BrziMeniUsera
        {
            get
            {
                return xBrziMeniUsera;
            }
        }

        [System.ComponentModel.Category("AlbeNo Properties")]
        [System.ComponentModel.DefaultValue("")]
        [System.ComponentModel.Browsable(false)]
        public string Items_XML_Default_Folder
        {
            // Computed on each read from the application base directory; the trailing backslash
            // lets file names be appended directly, as every path built in this class does.
            get { return (AppDomain.CurrentDomain.BaseDirectory.ToString().Trim() + @"BrziMeni\"); }
        }

#endregion

    }
}
