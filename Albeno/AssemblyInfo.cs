// The ERP client's start (AlbenoKlijent) reads the form catalogue through the library's system operations.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AlbenoKlijent")]
