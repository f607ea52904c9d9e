namespace AltaZo.Data
{
    /// <summary>
    /// Izlazni parametar procedure: ime, duzina (0 = koju odredi parametar) i vrednost vracena posle poziva.
    /// </summary>
    public class ZenlaRix_OutputParameter
    {
        public string PARAMETER_NAME { get; set; }
        public int PARAMETER_LEN { get; set; }
        public object OUTPUT_VALUE { get; set; }
    }
}
