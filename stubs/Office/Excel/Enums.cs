// Stand-in for Microsoft Office (host program): the Excel enumerations and members the project's code uses,
// with Excel's own values (paper sizes are Excel's paper codes, colours and borders its constants).
namespace Microsoft.Office.Interop.Excel
{
    public enum Constants { xlAutomatic = -4105 }

    public enum XlPaperSize { xlPaperLetter = 1, xlPaperA4 = 9 }

    public enum XlPageOrientation { xlPortrait = 1 }

    public enum XlOrder { xlDownThenOver = 1 }

    public enum XlPattern { xlPatternAutomatic = -4105, xlPatternSolid = 1 }

    public enum XlBordersIndex { xlDiagonalDown = 5, xlDiagonalUp = 6, xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }

    public enum XlBorderWeight { xlThin = 2 }

    public enum XlHAlign { xlHAlignLeft = -4131 }

    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140 }

    public enum XlInsertShiftDirection { xlShiftDown = -4121 }
}
