using System.ComponentModel;
using Infragistics.Documents.Word;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid.WordWriter
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class WordTableSettings : SubObjectBase
	{
		private static readonly TableLayout DEFAULT_TABLELAYOUT = TableLayout.AutoFit;
		private static readonly float? DEFAULT_PREFERREDWIDTH = null;
		private static readonly float? DEFAULT_PREFERREDWIDTHASPERCENTAGE = 100f;

		private TableLayout layout = DEFAULT_TABLELAYOUT;
		private float? preferredWidth = DEFAULT_PREFERREDWIDTH;
		private float? preferredWidthAsPercentage = DEFAULT_PREFERREDWIDTHASPERCENTAGE;

		public WordTableSettings()
		{
		}

		#region Layout


		[LocalizedCategory("LC_Behaviour")]
		[LocalizedDescription("LD_WordTableSettings_P_Layout")]
		public TableLayout Layout
		{
			get { return layout; }
			set
			{
				// Assigning the current value returns early and raises no change notification.
				if (layout == value)
					return;

				// Validate
				Utilities.ValidateEnum(typeof(TableLayout), value);

				layout = value;
				NotifyPropChange(PropertyIds.TableLayout);
			}
		}

		/// <summary>
		/// Indicates whether the Layout property is persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeLayout()
		{
			return this.Layout != DEFAULT_TABLELAYOUT;
		}

		/// <summary>
		/// Resets the layout.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLayout()
		{
			this.Layout = DEFAULT_TABLELAYOUT;
		}


		#endregion Layout

		#region PreferredWidth


		[LocalizedCategory("LC_Behaviour")]
		[LocalizedDescription("LD_WordTableSettings_P_PreferredWidth")]
		public float? PreferredWidth
		{
			get { return preferredWidth; }
			set
			{
				// Null compares equal only to null. Setting a number where null was, or clearing
				// to null, both count as changes and notify.
				if ((float?)preferredWidth == (float?)value)
					return;

				preferredWidth = value;
				NotifyPropChange(PropertyIds.PreferredWidth);
			}
		}

		/// <summary>
		/// Indicates whether the PreferredWidth property is persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializePreferredWidth()
		{
			// The default is null, so any explicit width, even 0, is persisted.
			return (float?)this.preferredWidth != (float?)DEFAULT_PREFERREDWIDTH;
		}

		/// <summary>
		/// Resets the PreferredWidth property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredWidth()
		{
			this.PreferredWidth = DEFAULT_PREFERREDWIDTH;
		}


		#endregion PreferredWidth

		#region PreferredWidthAsPercentage


		[LocalizedCategory("LC_Behaviour")]
		[LocalizedDescription("LD_WordTableSettings_P_PreferredWidthAsPercentage")]
		public float? PreferredWidthAsPercentage
		{
			get { return preferredWidthAsPercentage; }
			set
			{
				if ((float?)preferredWidthAsPercentage == (float?)value)
					return;

				preferredWidthAsPercentage = value;
				NotifyPropChange(PropertyIds.PreferredWidthAsPercentage);
			}
		}

		/// <summary>
		/// Indicates whether the PreferredWidthAsPercentage property is persisted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializePreferredWidthAsPercentage()
		{
			// Null differs from the default of 100, so clearing the percentage is persisted as a
			// change.
			return (float?)this.preferredWidthAsPercentage != (float?)DEFAULT_PREFERREDWIDTHASPERCENTAGE;
		}

		/// <summary>
		/// Resets the PreferredWidthAsPercentage property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredWidthAsPercentage()
		{
			this.PreferredWidthAsPercentage = DEFAULT_PREFERREDWIDTHASPERCENTAGE;
		}


		#endregion PreferredWidthAsPercentage


		/// <summary>
		/// Indicates whether any properties make it to serialization.
		/// </summary>
		public bool ShouldSerialize()
		{
			// Also true when only the inherited Tag is set, so a settings object carrying nothing
			// but a Tag is still serialized.
			return this.ShouldSerializeLayout() ||
				   this.ShouldSerializePreferredWidth() ||
				   this.ShouldSerializePreferredWidthAsPercentage() ||
				   base.ShouldSerializeTag();
		}

		/// <summary>
		/// Resets all properties.
		/// </summary>
		public void Reset()
		{
			this.ResetLayout();
			this.ResetPreferredWidth();
			this.ResetPreferredWidthAsPercentage();
			base.ResetTag();
		}

		/// <summary>
		/// Copies all three values onto the document table as they are, including nulls, so null
		/// here passes null through to the table properties.
		/// </summary>
		internal void InitializeTableProperties(TableProperties tableProperties)
		{
			tableProperties.Layout = this.Layout;
			tableProperties.PreferredWidth = this.PreferredWidth;
			tableProperties.PreferredWidthAsPercentage = this.PreferredWidthAsPercentage;
		}
	}
}
