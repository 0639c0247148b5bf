using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
	/// <summary>
	/// Represents an accumark marker plot environment.
	/// </summary>
	[XmlRoot]
	public class MarkerPlotEnvironment : AccuMarkData
	{
		/// <summary>
		/// Empty rather than null, so readers of the name get a string before any value is set.
		/// </summary>
		private string m_NotchEnvironmentName = string.Empty;
		private double m_Rotation;
		/// <summary>
		/// Scales are percentages, so 100 means plotting at full size on that axis; 50 would halve
		/// it.
		/// </summary>
		private double m_ScaleX = 100;
		private double m_ScaleY = 100;
		private MarkerPlotEnvironmentTool m_PerimeterTool = MarkerPlotEnvironmentTool.Pen;
		private double m_Separation = 4;

		private MarkerPlotEnvironmentOptions m_Options;
		private MarkerPlotEnvironmentAnnotation m_Annotation;
		private MarkerPlotEnvironmentSplice m_Splice;
		private MarkerPlotEnvironmentLabelToolMapCollection m_LabelToolMaps;

		#region Properties

		/// <summary>
		/// Gets or sets the name of the plot notch environment associated with the marker plot environment.
		/// </summary>
		[XmlAttribute]
		public string NotchEnvironmentName
		{
			get { return m_NotchEnvironmentName; }
			set
			{
				if (AreStringsDifferent(value, m_NotchEnvironmentName))
				{
					m_NotchEnvironmentName = value;
					NotifyPropertyChanged("NotchEnvironmentName");
				}
			}
		}

		/// <summary>
		/// Gets or sets the amount of rotation to apply when plotting the marker.
		/// </summary>
		[XmlAttribute]
		public double Rotation
		{
			get { return m_Rotation; }
			set
			{
				// Setters raise PropertyChanged only when the value differs, so assigning the same
				// value is silent. With double, NaN never equals itself, so assigning NaN raises
				// the event every time.
				if (value != m_Rotation)
				{
					m_Rotation = value;
					NotifyPropertyChanged("Rotation");
				}
			}
		}

		/// <summary>
		/// Gets or sets the x-scale percentage to apply when plotting the marker.
		/// </summary>
		[XmlAttribute]
		public double ScaleX
		{
			get { return m_ScaleX; }
			set
			{
				if (value != m_ScaleX)
				{
					m_ScaleX = value;
					NotifyPropertyChanged("ScaleX");
				}
			}
		}

		/// <summary>
		/// Gets or sets the y-scale percentage to apply when plotting the marker.
		/// </summary>
		[XmlAttribute]
		public double ScaleY
		{
			get { return m_ScaleY; }
			set
			{
				if (value != m_ScaleY)
				{
					m_ScaleY = value;
					NotifyPropertyChanged("ScaleY");
				}
			}
		}

		/// <summary>
		/// Gets or sets the marker plot perimeter environment tool.
		/// </summary>
		[XmlAttribute]
		public MarkerPlotEnvironmentTool PerimeterTool
		{
			get { return m_PerimeterTool; }
			set
			{
				if (value != m_PerimeterTool)
				{
					m_PerimeterTool = value;
					NotifyPropertyChanged("PerimeterTool");
				}
			}
		}

		/// <summary>
		/// Gets or sets the separation to apply when plotting the marker.
		/// </summary>
		[XmlAttribute]
		public double Separation
		{
			get { return m_Separation; }
			set
			{
				if (value != m_Separation)
				{
					m_Separation = value;
					NotifyPropertyChanged("Separation");
				}
			}
		}

		/// <summary>
		/// Gets or sets the marker plot environment options instance associated with the current marker plot environment instance.
		/// </summary>
		[XmlElement]
		public MarkerPlotEnvironmentOptions Options
		{
			// Lazily creates and subscribes an instance, so this getter never returns null and
			// callers can set nested values without a null check.
			get
			{
				if (m_Options == null)
				{
					m_Options = new MarkerPlotEnvironmentOptions();
					m_Options.PropertyChanged += OptionsPropertyChanged;
				}
				return m_Options;
			}
			set
			{
				// The old instance is unsubscribed before the swap, so edits to a detached Options
				// no longer mark this environment as changed. Null is accepted; the next get then
				// creates a fresh instance.
				if (m_Options != value)
				{
					if (m_Options != null)
					{
						m_Options.PropertyChanged -= OptionsPropertyChanged;
					}
					m_Options = value;
					if (m_Options != null)
					{
						m_Options.PropertyChanged += OptionsPropertyChanged;
					}
					NotifyPropertyChanged("Options");
				}
			}
		}

		/// <summary>
		/// Gets or sets the marker plot environment annotation instance associated with the current marker plot environment instance.
		/// </summary>
		[XmlElement]
		public MarkerPlotEnvironmentAnnotation Annotation
		{
			get
			{
				if (m_Annotation == null)
				{
					m_Annotation = new MarkerPlotEnvironmentAnnotation();
					m_Annotation.PropertyChanged += AnnotationPropertyChanged;
				}
				return m_Annotation;
			}
			set
			{
				if (m_Annotation != value)
				{
					if (m_Annotation != null)
					{
						m_Annotation.PropertyChanged -= AnnotationPropertyChanged;
					}
					m_Annotation = value;
					if (m_Annotation != null)
					{
						m_Annotation.PropertyChanged += AnnotationPropertyChanged;
					}
					NotifyPropertyChanged("Annotation");
				}
			}
		}

		/// <summary>
		/// Gets or sets the marker plot environment splice instance associated with the current marker plot environment instance.
		/// </summary>
		[XmlElement]
		public MarkerPlotEnvironmentSplice Splice
		{
			get
			{
				if (m_Splice == null)
				{
					m_Splice = new MarkerPlotEnvironmentSplice();
					m_Splice.PropertyChanged += SplicePropertyChanged;
				}
				return m_Splice;
			}
			set
			{
				if (m_Splice != value)
				{
					if (m_Splice != null)
					{
						m_Splice.PropertyChanged -= SplicePropertyChanged;
					}
					m_Splice = value;
					if (m_Splice != null)
					{
						m_Splice.PropertyChanged += SplicePropertyChanged;
					}
					NotifyPropertyChanged("Splice");
				}
			}
		}

		/// <summary>
		/// Gets or sets the marker plot environment label-tool map instances associated with the current marker plot environment instance.
		/// </summary>
		[XmlElement("LabelToolMap")]
		public MarkerPlotEnvironmentLabelToolMapCollection LabelToolMaps
		{
			// There is no setter; XmlSerializer fills the collection through this getter, and the
			// ListChanged hook is attached only to the instance created here.
			get
			{
				if (m_LabelToolMaps == null)
				{
					m_LabelToolMaps = new MarkerPlotEnvironmentLabelToolMapCollection();
					m_LabelToolMaps.ListChanged += LabelToolMapsListChanged;
				}
				return m_LabelToolMaps;
			}
		}
		#endregion

		#region Event Handling

		/// <summary>
		/// Changes inside a nested object are reported under the parent property name, so listeners
		/// see "Options" rather than the inner property name.
		/// </summary>
		private void OptionsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Options");
		}

		private void AnnotationPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Annotation");
		}

		private void SplicePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Splice");
		}

		/// <summary>
		/// Adds, removes and resets in the map list are all reported as one "LabelToolMaps" change.
		/// </summary>
		private void LabelToolMapsListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyPropertyChanged("LabelToolMaps");
		}
		#endregion
	}
}
