namespace Albeno.Controls
{
	/// <summary>
	/// Delegatas, skirtas EpTabControl klasės aprašyto objekto komponento EpTabControlEventArgs e; tipo objektams
	/// </summary>
	public delegate void EpTabControlEventHandler( object sender, EpTabControlEventArgs e );
}
