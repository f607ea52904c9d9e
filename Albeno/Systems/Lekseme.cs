/*
 * Non-instantiable table of text lookup identifiers: VrstaKonta is an int, and the rest are
 * numeric strings whose trailing comments give the text each one stands for.
 */
namespace Albeno.Systems
{
public sealed class Lekseme
{
    public const int VrstaKonta = 130;
	/// <summary>
	/// Stored as strings, these compare as text, so "960" does not equal the int 960.
	/// </summary>
	public const string Fakturisi = "2599"; //Fakturiši
	public const string Izdato = "2600"; //Izdato
	
	public const string Nova = "1757";//Nova
	public const string Odstampano = "2240";//Odstampano
	public const string Fakturisano = "960";//Fakturisano
	public const string BrojDokumenta = "501";//Broj dokumenta
	public const string Sifra = "25";//Sifra
	public const string Naziv = "26";//Naziv
	public const string Redovna = "2392";//Redovna
	public const string Datum = "153";//Datum
	public const string Dokument = "152";//Dokument
	public const string NalogZaOtpremu = "2689";//Nalog za otpremu
	public const string Kupca = "303";//"Kupca"
	public const string Napomena = "496";//Napomena
	public const string Lokacija = "2151";//Lokacija
	public const string Artikal = "238";//Artikal
	public const string Proizvodjac = "1054";//Proizvodjac
	public const string Trazeno = "2602";//Trazeno
	public const string JM = "2691"; //JM

	// za ispis stampe
	public const string Isporucena = "2692";
	/// <summary>
	/// The entries from here on serve printed output and carry no label comment.
	/// </summary>
	public const string TransP = "2693";
	public const string KomerP = "2694";
	public const string Strana = "105";
	
	public const string NaloziZaOtpremu = "2695";
	public const string NalogIzdao = "2696";
    /// <summary>
    /// Kupac has the same value as Kupca, 303, so both resolve to the same text.
    /// </summary>
    public const string Kupac = "303";
    public const string Skladiste = "2690";
	private Lekseme()
	{
	}
}
}
