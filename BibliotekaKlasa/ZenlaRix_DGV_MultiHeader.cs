/*
 * Holds display settings for one header entry: text, an inclusive-looking column pair, a level,
 * colours, a font, a width, a flag, a colour array and an integer list. Each setting is a private
 * field exposed through a plain get/set property with no validation.
 */
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Drawing;
using System.Security.Cryptography;
using System.Management;
using System.Net.Sockets;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;

namespace BibliotekaKlasa
{
    /// <summary>
    /// Runtime serialization copies the private fields, so renaming or retyping them changes the
    /// serialized form.
    /// </summary>
    [Serializable]
    public class ZenlaRix_DGV_MultiHeader
    {
        private string text;
        private int firstColumn;
        private int lastColumn;
        private int level;
        private Color backColor;
        private Color foreColor;
        private Font font;
        private int width;
        private bool collapseExpandBox;
        /// <summary>
        /// Stays null until assigned, because no constructor initialises it.
        /// </summary>
        private Color[] headerColors;
        private List<int> collapseFromToList;

        public string Text { get => text; set => text = value; }
        public int FirstColumn { get => firstColumn; set => firstColumn = value; }
        public int LastColumn { get => lastColumn; set => lastColumn = value; }
        public int Level { get => level; set => level = value; }
        public Color BackColor { get => backColor; set => backColor = value; }
        public Color ForeColor { get => foreColor; set => foreColor = value; }
        public Font Font { get => font; set => font = value; }
        public int Width { get => width; set => width = value; }
        public bool CollapseExpandBox { get => collapseExpandBox; set => collapseExpandBox = value; }
        /// <summary>
        /// Returns the stored array itself, so editing its elements changes this object's state.
        /// </summary>
        public Color[] HEADER_COLORS { get => headerColors; set => headerColors = value; }
        /// <summary>
        /// Returns the stored list itself, so callers adding to it change this object's state.
        /// </summary>
        public List<int> COLLAPSE_FROM_TO_LIST { get => collapseFromToList; set => collapseFromToList = value; }
    }
}
