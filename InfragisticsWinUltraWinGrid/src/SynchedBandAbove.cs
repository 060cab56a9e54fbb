namespace Infragistics.Win.UltraWinGrid
{
	#region SynchedBandAbove
	/// <summary>
	/// Node in a chain of bands; each node holds a band and the node for the synchronized band
	/// above it, so walking synchedBandAbove moves upward.
	/// </summary>
	internal class SynchedBandAbove
	{
		private UltraGridBand band;
		private SynchedBandAbove synchBandAbove ;

		public SynchedBandAbove(UltraGridBand  band,  SynchedBandAbove  synchedBandAbove)
		{
			this.band = band;
			this.synchBandAbove = synchedBandAbove;
		}

		public UltraGridBand Band
		{
			get { return band; }

		}

		/// <summary>
		/// Null ends the chain, since the constructor stores whatever node it is given.
		/// </summary>
		public SynchedBandAbove synchedBandAbove
		{
			get { return this.synchBandAbove; }
		}

	}
	#endregion
}
