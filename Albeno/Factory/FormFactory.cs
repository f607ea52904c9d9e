/*
 * Loads a named assembly from the application's startup folder and creates a form from it by full
 * type name, returning it as IBaznaForma. The type name is matched case-insensitively. When
 * constructor arguments are given, a matching public instance constructor is chosen. A missing
 * type, or one that does not implement IBaznaForma, gives null rather than an exception.
 */
using System.Reflection;
using System.Windows.Forms;
using Albeno.Forme.Interfejsi;
using Albeno.Forme.Messages;
using Albeno.Kontroleri.SistemskeOperacije;
using Albeno.PoslovneKlase.Zahtevi;
using Albeno.Repositories;
using Albeno.Systems.Configurations;
using Albeno.Systems.Exceptions;
using Albeno.SistemskeOperacije;
using Albeno.Systems.Forms;
using Albeno.Specification;
using Albeno.Systems;
using System.Threading;
using Albeno.PoslovneKlase.RacunovodstvoDMS;
using Albeno.SistemskeOperacije.RacunovodstvoDMS;

namespace Albeno.Factory
{
    public sealed class FormFactory
    {

        private FormFactory()
        {

        }

		public static IBaznaForma KreirajFormu(string nazivDLLFajla,string nazivFormeSaNamespace,params object[] parametriZaFormu)
		{
			try
			{
				// The path is StartupPath, a backslash, the name and ".dll", so nazivDLLFajla must
				// leave out the extension; for example "Forme" becomes StartupPath\Forme.dll.
				string putanja = System.Windows.Forms.Application.StartupPath + @"\" + nazivDLLFajla + ".dll";
				Assembly dll = Assembly.LoadFrom(putanja);
				if (dll == null)
					throw new GalromexException("Fajl " + nazivDLLFajla + " nije učitan uspešno.");
				// A null array and an empty array both take the parameterless constructor.
				if(parametriZaFormu == null || parametriZaFormu.Length == 0)
				{
					object instancaForme = dll.CreateInstance
						(nazivFormeSaNamespace,
						true);
					return instancaForme as IBaznaForma;
				}
				else
				{
					return dll.CreateInstance
						(nazivFormeSaNamespace,
						true,
						BindingFlags.Instance | BindingFlags.Public,
						null,
						parametriZaFormu,
						Thread.CurrentThread.CurrentCulture,
						null) as IBaznaForma;
				}
			}
			catch 
			{
				throw;
			}
		}
	}
}
