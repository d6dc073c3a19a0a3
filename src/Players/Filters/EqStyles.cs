using System;

namespace Zalvozo.MusicPlayer.Players.Filters
{
	/// <summary>
	/// Nomi e valori dei preset dell'equalizzatore
	/// </summary>
	static class EqStyles
	{
		private const int BANDS = 10;

		/// <summary>
		/// Ottiene i nomi di tutti gli stili
		/// </summary>
		public static string[] List()
		{
			return Enum.GetNames(typeof(EqStyle));
		}

		public static string GetName(EqStyle style)
		{
			return style.ToString();
		}

		public static EqStyle FromName(string name)
		{
			return (EqStyle)Enum.Parse(typeof(EqStyle), name);
		}

		/// <summary>
		/// Ottiene i valori delle dieci bande del preset (-1..1); CUSTOM non ha valori propri
		/// </summary>
		public static float[] GetValues(EqStyle style)
		{
			switch (style)
			{
				case EqStyle.FLAT:
					return new float[BANDS];
				default:
					throw new ArgumentException("Lo stile " + style + " non ha valori predefiniti");
			}
		}
	}
}
