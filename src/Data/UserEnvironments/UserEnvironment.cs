using System;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talnonex.AccuMark.Data.UserEnvironments
{
	/// <summary>
	/// Represents an AccuMark User Environment.
	/// </summary>
	public class UserEnvironment : AccuMarkData
	{
		#region Fields

		/// <summary>
		/// Nothing is set in the constructor, so enums start at their zero member and numbers at
		/// zero.
		/// </summary>
		private Notation m_Notation;
		private byte m_Precision;
		private double m_SeamAllowance;
		private UserEnvironmentAlteration m_Alteration;
		private UserEnvironmentBundle m_Bundle;
		private double m_BlockFuseAmount;
		private double m_ReduceFuseAmount;
		private UserEnvironmentOverwrite m_Overwrite;
		private OnOff m_IconMenu;
		private UserEnvironmentLayRule m_LayRule;
		private OnOff m_FillPiece;
		private UserEnvironmentGradeMethod m_GradeMethod;
		private EnvironmentUnit m_EnvUnit;

		#endregion //End of Private member variables.

		#region Constructor

		public UserEnvironment()
		{		
		}
		#endregion //End of Constructor

		#region Public Properties

		/// <summary>
        /// Gets or sets the notation property.
        /// </summary>
		[XmlAttribute]
		public Notation Notation
		{
			get { return m_Notation; }
			set
			{
				// Each setter notifies only on a real change, so loading the same values again
				// raises no events.
				if (value != m_Notation)
				{
					m_Notation = value;
					NotifyPropertyChanged("Notation");
				}
			}
		}
		
		/// <summary>
        /// Gets or sets the unit property.
        /// </summary>
		[XmlAttribute]
		public EnvironmentUnit EnvUnit
		{
			get { return m_EnvUnit; }
			set
			{
				if (value != m_EnvUnit)
				{
					m_EnvUnit = value;
					NotifyPropertyChanged("EnvUnit");
				}
			}
		}

		/// <summary>
        /// Gets or sets the precision property.
        /// </summary>
		[XmlAttribute]
		[DomainValidator((byte)0, (byte)1, (byte)2, (byte)3)]
		public byte Precision
		{
			get { return m_Precision; }
			set
			{
				// The setter stores any byte. The 0 to 3 domain is reported only when Enterprise
				// Library validation runs on the object.
				if (value != m_Precision)
				{
					m_Precision = value;
					NotifyPropertyChanged("Precision");
				}
			}
		}

		/// <summary>
        /// Gets or sets the SeamAllowance property.
        /// </summary>
		[XmlAttribute]
		public double SeamAllowance
		{
			get { return m_SeamAllowance; }
			set
			{
				if (value != m_SeamAllowance)
				{
					m_SeamAllowance = value;
					NotifyPropertyChanged("SeamAllowance");
				}
			}
		}

		/// <summary>
        /// Gets or sets the Alteration options.
        /// </summary>
		[XmlAttribute]
		public UserEnvironmentAlteration Alteration
		{
			get { return m_Alteration; }
			set
			{
				if (value != m_Alteration)
				{
					m_Alteration = value;
					NotifyPropertyChanged("Alteration");
				}
			}
		}

		/// <summary>
        /// Gets or sets the Bundle option.
        /// </summary>
		[XmlAttribute]
		public UserEnvironmentBundle Bundle
		{
			get { return m_Bundle; }
			set
			{
				if (value != m_Bundle)
				{
					m_Bundle = value;
					NotifyPropertyChanged("Bundle");
				}
			}
		}

		/// <summary>
        /// Gets or sets the block fuse amount for the user environment
        /// </summary>
		[XmlAttribute]
		[RangeValidator(0d, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive)]
		public double BlockFuseAmount
		{
			get { return m_BlockFuseAmount; }
			set
			{
				// The range 0 to double.MaxValue inclusive is checked only by validation, not by
				// this setter; NaN notifies on every assignment.
				if (value != m_BlockFuseAmount)
				{
					m_BlockFuseAmount = value;
					NotifyPropertyChanged("BlockFuseAmount");
				}
			}
		}

		/// <summary>
        /// Gets or sets the reduce fuse amount for the user environment.
        /// </summary>
		[XmlAttribute]
        [RangeValidator(0d, RangeBoundaryType.Inclusive, double.MaxValue, RangeBoundaryType.Inclusive)]
		public double ReduceFuseAmount
		{
			get { return m_ReduceFuseAmount; }
			set
			{
				// Same rule as BlockFuseAmount: the range holds only through validation, and the
				// setter accepts any value.
				if (value != m_ReduceFuseAmount)
				{
					m_ReduceFuseAmount = value;
					NotifyPropertyChanged("ReduceFuseAmount");
				}
			}
		}

		/// <summary>
        /// Gets or sets the Overwrite property.
        /// </summary>
		[XmlAttribute]
		public UserEnvironmentOverwrite Overwrite
		{
			get { return m_Overwrite; }
			set
			{
				if (value != m_Overwrite)
				{
					m_Overwrite = value;
					NotifyPropertyChanged("Overwrite");
				}
			}
		}
		
		/// <summary>
        /// Gets or sets the user environment option to show the AccuMark icon menu at startup option.
        /// </summary>
		[XmlAttribute]
		public OnOff IconMenu
		{
			get { return m_IconMenu; }
			set
			{
				if (value != m_IconMenu)
				{
					m_IconMenu = value;
					NotifyPropertyChanged("IconMenu");
				}
			}
		}
		
		[XmlAttribute]
		public UserEnvironmentLayRule LayRule
		{
			get { return m_LayRule; }
			set
			{
				if (value != m_LayRule)
				{
					m_LayRule = value;
					NotifyPropertyChanged("LayRule");
				}
			}
		}

		[XmlAttribute]
		public OnOff FillPiece
		{
			get { return m_FillPiece; }
			set
			{
				if (value != m_FillPiece)
				{
					m_FillPiece = value;
					NotifyPropertyChanged("FillPiece");
				}
			}
		}
		
		[XmlAttribute]
		public UserEnvironmentGradeMethod GradeMethod
		{
			get { return m_GradeMethod; }
			set
			{
				if (value != m_GradeMethod)
				{
					m_GradeMethod = value;
					NotifyPropertyChanged("GradeMethod");
				}
			}
		}
		#endregion //End of Public Properties
	}
}
