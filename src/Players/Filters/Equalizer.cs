using System;

namespace Zalvozo.MusicPlayer.Players.Filters
{
	/// <summary>
	/// Rappresenta l'equalizzatore utilizzato attualmente dal media player
	/// </summary>
	class Equalizer : IFilter, IDisposable
	{
		private const float EQ_BANDWIDTH = 0.6f;

		private bool enabled;
		private int[] frequencies = new int[] { 32, 64, 125, 250, 500, 1000, 2000, 4000, 8000, 16000 };
		private EqStyle style;
		private FMOD.DSP[] subfilters;
		private FMOD.System system;
		private float[] values;

		/// <summary>
		/// Inizializza una nuova istanza Equalizer
		/// </summary>
		public Equalizer()
		{
			this.values = new float[this.frequencies.Length];
			this.Style = EqStyle.FLAT;
			this.enabled = false;
			this.system = null;
			this.subfilters = null;
		}

		/// <summary>
		/// Rilascia tutte le risorse utilizzate da questa istanza
		/// </summary>
		public void Dispose()
		{
			// Must run before system is cleared. Enable does nothing without a system, so the DSPs
			// would stay in the chain.
			this.Enabled = false;
			this.system = null;
		}

		/// <summary>
		/// Collega l'equalizzatore al player
		/// </summary>
		public void Attach(IFmodPlayer player)
		{
			// An instance attaches to one player only. A second Attach throws.
			if (this.system != null)
			{
				throw new Exception("Player already equalized");
			}
			else
			{
				player.Filters.Add(this);
				this.system = player.GetFmodSystemHandle();
				// Applies an Enabled = true set before attaching. Until a system exists, Enable
				// does nothing.
				this.Enable();
			}
		}

		/// <summary>
		/// Abilita o disabilita l'equalizzatore grafico
		/// </summary>
		private void Enable()
		{
			if (this.system != null)
			{
				FMOD.DSPConnection dummyConnection = null;

				// Bands are created only on the first enable and released on disable. The null
				// check stops a second set being added.
				if (((this.enabled == true) && (this.subfilters == null)))
				{
					this.subfilters = new FMOD.DSP[this.frequencies.Length];

					for (int i = 0; i < this.subfilters.Length; ++i)
					{
						FMOD.Error.ErrorCheck(this.system.createDSPByType(FMOD.DSP_TYPE.PARAMEQ, ref this.subfilters[i]));
						FMOD.Error.ErrorCheck(this.subfilters[i].setParameter((int)FMOD.DSP_PARAMEQ.CENTER, this.frequencies[i]));
						FMOD.Error.ErrorCheck(this.subfilters[i].setParameter((int)FMOD.DSP_PARAMEQ.BANDWIDTH, Equalizer.EQ_BANDWIDTH));
						// Gain is set before the DSP joins the chain, so the band starts at the
						// current value.
						this.Refresh(i);
						FMOD.Error.ErrorCheck(this.system.addDSP(this.subfilters[i], ref dummyConnection));
					}
				}
				else if (((this.enabled == false) && (this.subfilters != null)))
				{
					for (int i = 0; i < this.subfilters.Length; ++i)
					{
						FMOD.Error.ErrorCheck(this.subfilters[i].remove());
						FMOD.Error.ErrorCheck(this.subfilters[i].release());
						this.subfilters[i] = null;
					}
					this.subfilters = null;
				}
			}
		}
		
		/// <summary>
		/// Aggiorna l'equalizzatore
		/// </summary>
		private void Refresh()
		{
			if (this.subfilters != null)
			{
				for (int i = 0; i < this.subfilters.Length; ++i)
				{
					this.Refresh(i);
				}
			}
		}

		/// <summary>
		/// Aggiorna l'equalizzatore
		/// </summary>
		private void Refresh(int index)
		{
			if (this.subfilters != null && this.subfilters[index] != null)
			{
				// --> The gain is supposed to be between 0.05 and 3 (3 is around 10db)
				float gain = 0.05f + ((this.values[index] + 1) * (2.95f / 2.0f));
				// Maps a value in -1..1 linearly onto 0.05..3. For example, -1 gives 0.05, 0 gives
				// 1.525 and 1 gives 3.0.
				this.subfilters[index].setParameter((int)FMOD.DSP_PARAMEQ.GAIN, gain);
			}
		}

		/// <summary>
		/// Cambia il valore della frequenza all'indice specificato fra i valori
		/// </summary>
		public void SetEqValue(int index, float value)
		{
			this.values[index] = value;
			// Editing any single band turns the preset into CUSTOM.
			this.style = EqStyle.CUSTOM;
			this.Refresh(index);
		}

		/// <summary>
		/// Ottiene una lista delle frequenze su cui opera l'equalizzatore
		/// </summary>
		public int[] Frequencies
		{
			get { return this.frequencies; }
		}

		/// <summary>
		/// Ottiene o imposta un valore rappresentante l'equalizzatore abilitato o meno
		/// </summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (this.enabled != value)
				{
					this.enabled = value;
					this.Enable();
				}
			}
		}
		/// <summary>
		/// Ottiene o imposta il tipo dell'equalizzatore attualmente in uso
		/// </summary>
		public EqStyle Style
		{
			get { return this.style; }
			set
			{
				if (this.style != value)
				{
					this.style = value;
					
					// Switching to CUSTOM keeps the current values instead of loading a preset.
					if (this.style != EqStyle.CUSTOM)
					{
						this.values = EqStyles.GetValues(this.style);
						this.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Ottiene una lista rappresentante i valori dell'equalizzatore grafico
		/// </summary>
		public float[] Values
		{
			get { return this.values; }	
		}	
	}
}
