/*
 * Defines a closed set of news-source values, each pairing a code with a description, as static
 * instances of a sealed class with a private constructor. The static constructor copies the listed
 * instances into the read-only Items map keyed by Code. FromString, also reached by implicit
 * conversion from string, looks codes up in that map. A null code yields null, and any code absent
 * from Items yields the Unknown instance, which is itself never added to Items. JSON reading and
 * writing go through TypeSafeEnumConverter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Newtonsoft.Json;

namespace Gallerel.OMS.Enums
{
	[JsonConverter(typeof(TypeSafeEnumConverter<UMDFNewsSource>))]
	[DebuggerDisplay("{" + nameof(Code) + ",nq} - {" + nameof(Description) + ",nq} ({GetType().Name,nq})")]
	public sealed class UMDFNewsSource : ITypeSafeEnum
	{
		public static readonly UMDFNewsSource DCM = new UMDFNewsSource("1", "DCM");
		public static readonly UMDFNewsSource BBMNet = new UMDFNewsSource("2", "BBMNet");
		public static readonly UMDFNewsSource MarketSurveillance = new UMDFNewsSource("3", "MarketSurveillance");
		public static readonly UMDFNewsSource Internet = new UMDFNewsSource("4", "Internet");
		public static readonly UMDFNewsSource DPRVE = new UMDFNewsSource("5", "DPR-VE");
		public static readonly UMDFNewsSource MktOpsFX = new UMDFNewsSource("19", "Mkt Ops FX Agency");
		public static readonly UMDFNewsSource MktOpsDev = new UMDFNewsSource("20", "Mkt Ops Derivatives Agency");
		public static readonly UMDFNewsSource OverTheCounter = new UMDFNewsSource("11", "Over-the-counter news agency");
		public static readonly UMDFNewsSource EletronicsPurchaseExchange = new UMDFNewsSource("13", "Electronic Purchase Exchange");
		public static readonly UMDFNewsSource CBLC = new UMDFNewsSource("14", "CBLC News Agency");
		public static readonly UMDFNewsSource BVSPIndex = new UMDFNewsSource("15", "BOVESPA – Index Agency");
		public static readonly UMDFNewsSource BVSPInstitutional = new UMDFNewsSource("16", "BOVESPA – Institutional Agency");
		public static readonly UMDFNewsSource MktOpsEquities = new UMDFNewsSource("17", "Mkt Ops Equites Agency");
		public static readonly UMDFNewsSource BVSPCompanies = new UMDFNewsSource("18", "BOVESPA – Companies Agency");

		/// <summary>
		/// Not registered in Items, so callers reach it only as the FromString fallback for
		/// unmatched codes.
		/// </summary>
		public static readonly UMDFNewsSource Unknown = new UMDFNewsSource("UKNW", "Desconhecido");

		public static ReadOnlyDictionary<string, UMDFNewsSource> Items { get; private set; }

		/// <summary>
		/// Static field initializers run before this body, so every instance passed here is already
		/// constructed; a repeated code would make Dictionary.Add throw and fail type
		/// initialization.
		/// </summary>
		static UMDFNewsSource()
		{
			AddItems(
				DCM,
				BBMNet,
				MarketSurveillance,
				Internet,
				DPRVE,
				MktOpsFX,
				MktOpsDev,
				OverTheCounter,
				EletronicsPurchaseExchange,
				CBLC,
				BVSPIndex,
				BVSPInstitutional,
				MktOpsEquities,
				BVSPCompanies
				);
		}

		private static void AddItems(params UMDFNewsSource[] list)
		{
			var aux = new Dictionary<string, UMDFNewsSource>();
			foreach (var s in list)
				aux.Add(s.Code, s);

			Items = new ReadOnlyDictionary<string, UMDFNewsSource>(aux);
		}

		private UMDFNewsSource(string code, string description)
		{
			Code = code;
			Description = description;
		}

		public string Code { get; }
		public string Description { get; }

		public override string ToString() => $"{Code} ({Description})";
		public static implicit operator UMDFNewsSource(string key) => FromString(key);

		public static UMDFNewsSource FromString(string key)
		{
			if (key == null)
				return null;

			// Uses the dictionary's default ordinal string comparison, so "1" gives DCM while " 1"
			// or "01" gives Unknown.
			return Items.TryGetValue(key, out var result)
				? result
				: Unknown;
		}
	}
}
