/*
 * Saves and restores the column layout of grid bands, keyed by each band's header caption.
 * GetBandsSettings walks each band's columns and records key, hidden flag, visible position, width
 * and sort indicator into a serializable dictionary. LoadFromBandsSettings looks each given band
 * up in that dictionary by caption and applies width, visible position and sort order back onto
 * columns with matching keys. Restoring wraps all changes in a paused grid update that is resumed
 * in a finally block.
 */
using Infragistics.Win.UltraWinGrid;
using SecurePackCommon.Logging;
using System;
using System.Collections.Generic;


namespace SecurePack.Logic
{
    public static class BandSerialization
    {
        /// <summary>
        /// Builds one ColumnSettings per column, in the band's own column order.
        /// </summary>
        private static BandSettings GetBandSettings( UltraGridBand ugb )
        {
            List<ColumnSettings> cec = new List<ColumnSettings>();

            foreach ( UltraGridColumn column in ugb.Columns )
            {
                cec.Add( new ColumnSettings( column.Key, column.Hidden, column.Header.VisiblePosition, column.Width, column.SortIndicator ) );
            }

            return new BandSettings( cec );
        }

        /// <summary>
        /// Clears the band's sort first so the stored sort replaces the current one rather than
        /// adding to it. Sorted columns are added in stored column order, and that order becomes
        /// their sort priority. A failure on one column, such as a stored key the band no longer
        /// has, skips only that column.
        /// </summary>
        private static void LoadFromBandSettings( Infragistics.Win.UltraWinGrid.UltraGrid ugEquip, UltraGridBand band, BandSettings bandSettings )
        {
            // Paired with the finally block so the grid redraws once after all columns change,
            // even if an exception is thrown.
            ugEquip.BeginUpdate();
            ugEquip.SuspendLayout();

            try
            {
                band.SortedColumns.Clear();

                foreach ( ColumnSettings cs in bandSettings.BandColumns )
                {
                    try
                    {
                        UltraGridColumn column = band.Columns[cs.Key];
                        column.Width = cs.Width;
                        column.Header.VisiblePosition = cs.VisiblePosition;

                        if ( cs.Sort == SortIndicator.Descending || cs.Sort == SortIndicator.Ascending )
                        {
                            // The second argument selects descending, so Ascending passes false
                            // and Descending passes true.
                            band.SortedColumns.Add( column, cs.Sort == SortIndicator.Descending );
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch ( Exception ex )
            {
                Log.Error( ex );
            }
            finally
            {
                ugEquip.ResumeLayout();
                ugEquip.EndUpdate();
            }
        }

        /// <summary>
        /// A null dictionary does nothing. Bands whose caption has no entry keep their current
        /// layout.
        /// </summary>
        public static void LoadFromBandsSettings( Infragistics.Win.UltraWinGrid.UltraGrid grid, UltraGridBand[] bands, SerializableDictionary<string, BandSettings> bandsSettings )
        {
            if ( bandsSettings == null )
            {
                return;
            }

            foreach ( UltraGridBand b in bands )
            {
                if ( bandsSettings.ContainsKey( b.Header.Caption ) )
                {
                    LoadFromBandSettings( grid, b, bandsSettings[b.Header.Caption] );
                }
            }
        }

        public static void LoadFromBandsSettings( Infragistics.Win.UltraWinGrid.UltraGrid grid, UltraGridBand band, SerializableDictionary<string, BandSettings> bandsSettings )
        {
            if ( bandsSettings == null )
            {
                return;
            }

            if ( bandsSettings.ContainsKey( band.Header.Caption ) )
            {
                LoadFromBandSettings( grid, band, bandsSettings[band.Header.Caption] );
            }
        }

        /// <summary>
        /// Entries are keyed by band header caption, which is the same key the load methods look
        /// up.
        /// </summary>
        public static SerializableDictionary<string, BandSettings> GetBandsSettings( UltraGridBand[] bands )
        {
            SerializableDictionary<string, BandSettings> bandsSettings = new SerializableDictionary<string, BandSettings>();

            foreach ( UltraGridBand b in bands )
            {
                bandsSettings.Add( b.Header.Caption, GetBandSettings( b ) );
            }

            return bandsSettings;
        }

        public static SerializableDictionary<string, BandSettings> GetBandsSettings( UltraGridBand band )
        {
            SerializableDictionary<string, BandSettings> bandsSettings = new SerializableDictionary<string, BandSettings>();
            bandsSettings.Add( band.Header.Caption, GetBandSettings( band ) );

            return bandsSettings;
        }
    }
}
