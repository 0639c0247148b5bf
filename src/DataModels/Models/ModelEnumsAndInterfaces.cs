namespace Talnonex.AccuMark.DataModels.Models {
  public enum AvatarBody {
    None = 0,
    Shoulder = 1,
    Chest = 2,
    Bicep = 3,                     
    Wrist = 4,
    Neck = 5,
    Waist = 6,
    Hip = 7,
    Forehead = 8,
    Temple = 9,
    Ankle = 10,
    FootWidest = 11,
    FootHighest = 12,
    FootArch = 13,
    FootToes = 14,
    NeckFront = 15,
    NeckBack = 16,
    BustPoint = 17,
    HeadTop = 18,
    HeadChin = 19,
    TipofToes = 20,

  } // public enum AvatarBody

  public enum AvatarCylinder {
    None = 0,
    Arm = 1,                        // Approximates arm from chest to wrist
    Leg = 2,                        // Approximates leg from hip to ankle
    ObsoleteNeck = 3,
    Waist = 4,                      // Approximates waist from waist on body to back
    ObsoleteArmLeft = 5,                  // Left Arm
    ObsoleteArmRight = 6,                 // Right Arm
    Foot = 7,                       // Approximates foot from ankle to toes
    Head = 8,                       // Top of head to chin
    ObsoleteChest = 9,                    // Approximates chest from front to back
    Neck = 10,                       // Neck from chin around to back of neck
    Chest = 11,
    /// <summary>
    /// Count is one past Chest (11); UserEnd 32767 is short.MaxValue.
    /// </summary>
    Count = 12,

    UserStart = 100,
    // From 100 to 32K is for the user to define their own cylinder names
    UserEnd = 32767
    // Identifies the end of the user defined cylinder list
  }

  public enum AvatarLayerType {
    None = 0,
    RightOverLeft = 1,
    LeftOverRight = 2,
    TopOverBottom = 3,
    BottomOverTop = 4
  }

  public enum AvatarLocation {
    None = 0,
    Front = 1,
    Back = 2,
    Side = 3,
    Top = 4,
    Bottom = 5,

  } // public enum AvatarLocation

  public enum AvatarSide {
    None = 0,
    Centered = 1,
    LeftOrRight = 2,
    LeftOnly = 3,
    RightOnly = 4
  }

  public enum AvatarWrapType {
    None = 0,
    Flat = 1,
    Cylinder = 2,
    Collar = 3,
    Strap = 4,
    /// <summary>
    /// Cone jumps to 100, leaving 5 to 99 unnamed.
    /// </summary>
    Cone = 100
  }

  public enum GarmentOrientation {
    Left = 0,
    Right = 1
  }

  public enum GarmentPosition {
    None = 0,
    WholeBody = 1,
    UpperBody = 2,
    LowerBody = 3,
    Head = 4,
    Feet = 5,
    Neck = 6
  }

  public enum MaintainDirection {
    Up = 0,
    Forward = 1
  }

  /// <summary>
  /// 60, 61 and 62 are the ASCII codes of '&lt;', '=' and '&gt;'.
  /// </summary>
  public enum ModelEntryCondition { LessThen = 60, EqualTo = 61, Greater = 62 }
  /// <summary>
  /// DefaultHalf aliases NoHalf (0); ToString on 0 may return either name.
  /// </summary>
  public enum ModelEntryHalfPiece { NoHalf = 0, SameDir = 1, AnyDir = 2, DefaultHalf = 0 }
  /// <summary>
  /// 43 and 45 are the ASCII codes of '+' and '-'.
  /// </summary>
  public enum ModelEntryOperation { Add = 43, Remove = 45 }

  /// <summary>
  /// No member has the value 1 or 2; DefaultPiece aliases NormalPiece (0).
  /// </summary>
  public enum ModelPieceType {
    NormalPiece = 0,
    PastePiece = 3,
    DefaultPiece = 0,
    AddPaste = 4
  }

  public enum ModelShrinkStretchMeasure {
    Percentage,
    Linear
  }
}
