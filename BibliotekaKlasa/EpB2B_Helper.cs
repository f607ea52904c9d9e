/*
 * Declares serializable classes whose members map to JSON: EpB2B_Json_finansije with nullable
 * amounts, EpB2B_Json_trgovina with two lists of EpB2B_Json_trgovina_data, EpB2B_Json_lizing,
 * EpB2B_Json_sudjenja and EpB2B_Json_zabelezbe as flat records, and a generic envelope
 * EpB2B_Json_sifarnik<T> whose data list holds entries of the Sifarnik types declared after it.
 * The types share no state and call no methods on each other. Many properties pair a private
 * nullable field with a getter that turns null into 0 or an empty string, while the setter stores
 * whatever arrives, null included. So a reader of those properties never sees null, but the field
 * itself can hold it.
 */
using System;
using System.Collections.Generic;

namespace BibliotekaKlasa
{
	public partial class EpB2B_Helper
	{
		public static partial class EpB2B_jSon_Objects
		{
			public partial class EpB2B_Json_finansije
			{
				/// <summary>
				/// Each field starts at zero instead of null, so a new instance reports 0 for any
				/// amount not yet set.
				/// </summary>
				private int? _godina = 0;
				private decimal? _AOP001 = (decimal?)0m;
				private decimal? _AOP006 = (decimal?)0m;
				private decimal? _AOP009 = (decimal?)0m;
				private decimal? _AOP012 = (decimal?)0m;
				private decimal? _AOP013 = (decimal?)0m;
				private decimal? _AOP016 = (decimal?)0m;
				private decimal? _AOP019 = (decimal?)0m;
				private decimal? _AOP023 = (decimal?)0m;
				private decimal? _AOP024 = (decimal?)0m;
				private decimal? _AOP101 = (decimal?)0m;
				private decimal? _AOP102 = (decimal?)0m;
				private decimal? _AOP108 = (decimal?)0m;
				private decimal? _AOP109 = (decimal?)0m;
				private decimal? _AOP113 = (decimal?)0m;
				private decimal? _AOP114 = (decimal?)0m;
				private decimal? _AOP116 = (decimal?)0m;
				private decimal? _AOP117 = (decimal?)0m;
				private decimal? _AOP119 = (decimal?)0m;
				private decimal? _AOP124 = (decimal?)0m;
				private decimal? _AOP201 = (decimal?)0m;
				private decimal? _AOP202 = (decimal?)0m;
				private decimal? _AOP207 = (decimal?)0m;
				private decimal? _AOP210 = (decimal?)0m;
				private decimal? _AOP211 = (decimal?)0m;
				private decimal? _AOP212 = (decimal?)0m;
				private decimal? _AOP605 = (decimal?)0m;
				private decimal? _F1 = (decimal?)0m;
				private decimal? _F2 = (decimal?)0m;
				private decimal? _F3 = (decimal?)0m;
				private decimal? _F4 = (decimal?)0m;
				private decimal? _F5 = (decimal?)0m;
				private decimal? _F6 = (decimal?)0m;
				private decimal? _F7 = (decimal?)0m;
				private decimal? _F8 = (decimal?)0m;
				private decimal? _F9 = (decimal?)0m;
				private decimal? _F10 = (decimal?)0m;
				private decimal? _F11 = (decimal?)0m;
				private decimal? _F12 = (decimal?)0m;
				private decimal? _F13 = (decimal?)0m;
				private decimal? _F14 = (decimal?)0m;

				/// <summary>
				/// The getter copies the field into a local, tests HasValue and returns
				/// decimal.Zero when it is empty, so the property never yields null even though its
				/// type is decimal?. Example: after AOP211 = null the field holds null and the
				/// getter returns 0; after AOP211 = 1500.25m it returns 1500.25. A serializer that
				/// reads members through their getters therefore writes 0 where the field is null.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				public decimal? AOP211
				{
					get
					{
						decimal? aOP = _AOP211;
						// GetValueOrDefault runs only once HasValue is known to be true, so it
						// returns the stored value; the whole expression behaves like _AOP211 ??
						// 0m.
						return !aOP.HasValue ? decimal.Zero : aOP.GetValueOrDefault();
					}
					set
					{
						// The setter keeps null as given; the change to zero happens only on read.
						_AOP211 = value;
					}
				}

				/// <summary>
				/// Same null-to-zero read as AOP211, so through this property an amount that was
				/// never set cannot be told apart from a real zero.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				public decimal? AOP212
				{
					get
					{
						decimal? aOP = _AOP212;
						return !aOP.HasValue ? decimal.Zero : aOP.GetValueOrDefault();
					}
					set
					{
						_AOP212 = value;
					}
				}

				/// <summary>
				/// Neither accessor checks range, so negative values pass through unchanged in both
				/// directions.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				public decimal? AOP605
				{
					get
					{
						decimal? aOP = _AOP605;
						return !aOP.HasValue ? decimal.Zero : aOP.GetValueOrDefault();
					}
					set
					{
						_AOP605 = value;
					}
				}

				/// <summary>
				/// F1 through F14 repeat the AOP pattern, each with its own backing field; a setter
				/// writes only its own field, so the values are independent and this class keeps no
				/// total or relation between them.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				public decimal? F1
				{
					get
					{
						decimal? f = _F1;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F1 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F2
				{
					get
					{
						decimal? f = _F2;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F2 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F3
				{
					get
					{
						decimal? f = _F3;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F3 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F4
				{
					get
					{
						decimal? f = _F4;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F4 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F5
				{
					get
					{
						decimal? f = _F5;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F5 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F6
				{
					get
					{
						decimal? f = _F6;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F6 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F7
				{
					get
					{
						decimal? f = _F7;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F7 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F8
				{
					get
					{
						decimal? f = _F8;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F8 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F9
				{
					get
					{
						decimal? f = _F9;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F9 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F10
				{
					get
					{
						decimal? f = _F10;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F10 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F11
				{
					get
					{
						decimal? f = _F11;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F11 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F12
				{
					get
					{
						decimal? f = _F12;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F12 = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? F13
				{
					get
					{
						decimal? f = _F13;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F13 = value;
					}
				}

				/// <summary>
				/// A new member here takes the same three parts: a nullable field, a getter with
				/// the zero fallback and a DataMember attribute.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				public decimal? F14
				{
					get
					{
						decimal? f = _F14;
						return !f.HasValue ? decimal.Zero : f.GetValueOrDefault();
					}
					set
					{
						_F14 = value;
					}
				}
			}

			/// <summary>
			/// Both fields start as empty lists, so a new instance can be added to without
			/// assigning a list first.
			/// </summary>
			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_trgovina
			{
				private List<EpB2B_Json_trgovina_data> _uvoz = new List<EpB2B_Json_trgovina_data>();
				private List<EpB2B_Json_trgovina_data> _izvoz = new List<EpB2B_Json_trgovina_data>();

				[System.Runtime.Serialization.DataMember]
				public List<EpB2B_Json_trgovina_data> uvoz
				{
					get
					{
						// When the field is null, the getter returns a new empty list on each read
						// but does not store it, so items added to that returned list are not
						// kept. Only a list passed to the setter persists between reads.
						return _uvoz ?? new List<EpB2B_Json_trgovina_data>();
					}
					set
					{
						// The reference is stored as given, so the caller and this object share
						// one list afterward, and changes made through either are seen by both.
						_uvoz = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public List<EpB2B_Json_trgovina_data> izvoz
				{
					get
					{
						// Same fallback as uvoz: a null field yields a fresh, unstored empty list
						// on every read.
						return _izvoz ?? new List<EpB2B_Json_trgovina_data>();
					}
					set
					{
						_izvoz = value;
					}
				}
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_trgovina_data
			{
				/// <summary>
				/// These are private auto-properties rather than initialized fields, so they start
				/// as null, unlike the zero-initialized fields elsewhere in this file; only the
				/// public getters turn that null into 0.
				/// </summary>
				private int? _godina { get; set; }
				private decimal? _iznos { get; set; }

				[System.Runtime.Serialization.DataMember]
				public int? godina
				{
					get
					{
						// The local named _godina hides the private property, which is read
						// through this._godina. A new instance therefore returns 0 for godina
						// before any assignment.
						int? _godina = this._godina;
						return !_godina.HasValue ? 0 : _godina.GetValueOrDefault();
					}
					set
					{
						// No local hides the name inside the setter, so this assigns the private
						// property and stores null as given.
						_godina = value;
					}
				}
				[System.Runtime.Serialization.DataMember]
				public decimal? iznos
				{
					get
					{
						decimal? _iznos = this._iznos;
						return !_iznos.HasValue ? decimal.Zero : _iznos.GetValueOrDefault();
					}
					set
					{
						this._iznos = value;
					}
				}
			}

			/// <summary>
			/// The strings start as empty strings and rok_meseci starts at 0. The two dates have no
			/// initializer and start as null.
			/// </summary>
			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_lizing
			{
				private string _broj_ugovora = "";
				private string _isporucilac = "";
				private string _isporucilac_maticni_broj = "";
				private string _davalac = "";
				private string _davalac_maticni_broj = "";
				private DateTime? _datum_zakljucenja;
				private DateTime? _datum_isplate;
				private int? _rok_meseci = 0;

				[System.Runtime.Serialization.DataMember]
				public string broj_ugovora
				{
					get
					{
						// Returns an empty string in place of null, so callers can call string
						// methods on the result without a null check.
						return _broj_ugovora ?? "";
					}
					set
					{
						_broj_ugovora = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public string isporucilac
				{
					get
					{
						return _isporucilac ?? "";
					}
					set
					{
						_isporucilac = value;
					}
				}

				/// <summary>
				/// DataMember has no Name here, so the JSON member name is the property name
				/// isporucilac_maticni_bro. Renaming the property changes the serialized name; the
				/// backing field name plays no part in it.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				public string isporucilac_maticni_bro
				{
					get
					{
						return _isporucilac_maticni_broj ?? "";
					}
					set
					{
						_isporucilac_maticni_broj = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public string davalac
				{
					get
					{
						return _davalac ?? "";
					}
					set
					{
						_davalac = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public string davalac_maticni_broj
				{
					get
					{
						return _davalac_maticni_broj ?? "";
					}
					set
					{
						_davalac_maticni_broj = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public DateTime? datum_zakljucenja
				{
					// Unlike the string and number members, this getter has no fallback. An unset
					// date reads as null, so callers must check HasValue before using Value.
					get
					{
						return _datum_zakljucenja;
					}
					set
					{
						_datum_zakljucenja = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public DateTime? datum_isplate
				{
					// Nothing here orders the two dates against each other, so any pair of values
					// is accepted.
					get
					{
						return _datum_isplate;
					}
					set
					{
						_datum_isplate = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public int? rok_meseci
				{
					get
					{
						// The local hides the field, and the getter returns 0 when the field is
						// null. Neither accessor rejects zero or negative values.
						int? _rok_meseci = this._rok_meseci;
						return !_rok_meseci.HasValue ? 0 : _rok_meseci.GetValueOrDefault();
					}
					set
					{
						this._rok_meseci = value;
					}
				}
			}

			/// <summary>
			/// Holds one count and amount pair for the _tuzeni suffix and one for _tuzilac. All
			/// four read 0 when null, and nothing ties a count to its amount, so a count of 0
			/// stored with a nonzero amount is kept as it is.
			/// </summary>
			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_sudjenja
			{
				private int? _broj_sudjenja_tuzeni = 0;
				private decimal? _iznos_tuzeni = (decimal?)0m;
				private int? _broj_sudjenja_tuzilac = 0;
				private decimal? _iznos_tuzilac = (decimal?)0m;

				[System.Runtime.Serialization.DataMember]
				public int? broj_sudjenja_tuzeni
				{
					get
					{
						int? _broj_sudjenja_tuzeni = this._broj_sudjenja_tuzeni;
						return !_broj_sudjenja_tuzeni.HasValue ? 0 : _broj_sudjenja_tuzeni.GetValueOrDefault();
					}
					set
					{
						_broj_sudjenja_tuzeni = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? iznos_tuzeni
				{
					get
					{
						decimal? _iznos_tuzeni = this._iznos_tuzeni;
						return !_iznos_tuzeni.HasValue ? decimal.Zero : _iznos_tuzeni.GetValueOrDefault();
					}
					set
					{
						_iznos_tuzeni = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public int? broj_sudjenja_tuzilac
				{
					get
					{
						int? _broj_sudjenja_tuzilac = this._broj_sudjenja_tuzilac;
						return !_broj_sudjenja_tuzilac.HasValue ? 0 : _broj_sudjenja_tuzilac.GetValueOrDefault();
					}
					set
					{
						_broj_sudjenja_tuzilac = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public decimal? iznos_tuzilac
				{
					get
					{
						decimal? _iznos_tuzilac = this._iznos_tuzilac;
						return !_iznos_tuzilac.HasValue ? decimal.Zero : _iznos_tuzilac.GetValueOrDefault();
					}
					set
					{
						_iznos_tuzilac = value;
					}
				}
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_zabelezbe
			{
				/// <summary>
				/// The ids start at 0 and the strings start empty, with the same fallbacks on read.
				/// Only datum starts as null.
				/// </summary>
				private int? _zabelezba_id = 0;
				private int? _tip_zabelezbe_id = 0;
				private string _tip = "";
				private DateTime? _datum;
				private string _sadrzaj = "";

				[System.Runtime.Serialization.DataMember]
				public int? zabelezba_id
				{
					get
					{
						int? _zabelezba_id = this._zabelezba_id;
						return !_zabelezba_id.HasValue ? 0 : _zabelezba_id.GetValueOrDefault();
					}
					set
					{
						_zabelezba_id = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public int? tip_zabelezbe_id
				{
					get
					{
						int? _tip_zabelezbe_id = this._tip_zabelezbe_id;
						return !_tip_zabelezbe_id.HasValue ? 0 : _tip_zabelezbe_id.GetValueOrDefault();
					}
					set
					{
						_tip_zabelezbe_id = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public string tip
				{
					get
					{
						return _tip ?? "";
					}
					set
					{
						_tip = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public DateTime? datum
				{
					get
					{
						// There is no fallback here, so a missing date stays null through the
						// getter.
						return _datum;
					}
					set
					{
						_datum = value;
					}
				}

				[System.Runtime.Serialization.DataMember]
				public string sadrzaj
				{
					get
					{
						return _sadrzaj ?? "";
					}
					set
					{
						_sadrzaj = value;
					}
				}
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_sifarnik<T>
			{
				/// <summary>
				/// These are plain auto-properties with no fallback: status and data read null
				/// until set, and http_code reads 0. A caller must check data before iterating it.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				public string status { get; set; }

				[System.Runtime.Serialization.DataMember]
				public int http_code { get; set; }

				[System.Runtime.Serialization.DataMember]
				public List<T> data { get; set; }
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_Sifarnik_Okrug
			{
				/// <summary>
				/// DisplayName attaches a label string that components reading
				/// System.ComponentModel metadata can show. It does not change the JSON member
				/// name, which comes from the property name.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("13041")]
				public int okrug_id { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("25")]
				public string sifra { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("26")]
				public string naziv { get; set; }
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_Sifarnik_Opstina
			{
				/// <summary>
				/// In this class okrug_id carries a different label string than okrug_id in
				/// EpB2B_Json_Sifarnik_Okrug, and opstina_id carries that class's okrug_id label.
				/// The same property name can therefore show under different labels depending on
				/// the class.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("14840")]
				public int okrug_id { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("25")]
				public string sifra { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("26")]
				public string naziv { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("13041")]
				public int opstina_id { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("57")]
				public int maticni_broj { get; set; }
			}
			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_Sifarnik_Naselje
			{
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("25")]
				public int naselje_id { get; set; }

				/// <summary>
				/// This value is typed int here and in EpB2B_Json_Sifarnik_Opstina, but string in
				/// EpB2B_Json_Sifarnik_Banka. Code that copies it between these classes must
				/// convert it, and an int cannot keep leading zeros.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("57")]
				public int maticni_broj { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("26")]
				public string naziv { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("772")]
				public string tip { get; set; }
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_Sifarnik_Banka
			{
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("25")]
				public int banka_id { get; set; }

				/// <summary>
				/// Kept as a string, so the characters arrive unchanged and no numeric conversion
				/// or range limit applies.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("57")]
				public string maticni_broj { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("26")]
				public string naziv { get; set; }
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_Sifarnik_Sektori
			{
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("25")]
				public int sektor_id { get; set; }

				/// <summary>
				/// This code value is a string, while sektor_id is the integer key.
				/// </summary>
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("5354")]
				public string oznaka { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("26")]
				public string naziv { get; set; }
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_Sifarnik_Statusi_kompanija
			{
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("25")]
				public int status_id { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("26")]
				public string naziv { get; set; }
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public class EpB2B_Json_Sifarnik_Pravne_forme
			{
				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("25")]
				public int pravna_forma_id { get; set; }

				[System.Runtime.Serialization.DataMember]
				[System.ComponentModel.DisplayName("26")]
				public string naziv { get; set; }
			}

			[Serializable]
			[System.Runtime.Serialization.DataContract]
			public partial class EpB2B_Json_Sifarnik_Tipovi_brojeva_telefona
			{
				/// <summary>
				/// Neither field carries DataMember, so a DataContract-based serializer leaves both
				/// out of the JSON.
				/// </summary>
				private int _idTipa;
				private string _nazivTipa;
			}
		}
	}
}
