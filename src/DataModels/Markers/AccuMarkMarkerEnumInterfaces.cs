/*
 * Holds the marker and lay-rule enums: approval and override flags, lay-rule event kinds,
 * cartoon-header bit masks, and construct, fabric-spread, group, internal, match, piece, piecing,
 * point, splice and status codes. Most members carry explicit numbers, written as decimals, hex
 * masks or character literals, so renumbering a member changes what existing numbers mean. Some
 * names share a value. Some sets are bit masks to be tested with &, whether or not they carry
 * [Flags].
 */
namespace Talnonex.AccuMark.DataModels.Markers {
  using System;

  [Flags] public enum LayruleApprovalFlags {
    ApprovalDynamicAlterations = 1,
    ApprovalAddedPieces = 2,
    ApprovalDynamicSplitPieces = 4
  }

  /// <summary>
  /// Twenty-nine event kinds numbered implicitly, from SLIDE_EVENT_DUMMOVE = 0 through
  /// SLIDE_EVENT_REDO = 28.
  /// </summary>
  public enum LayruleEventType {
    SLIDE_EVENT_DUMMOVE,
    SLIDE_EVENT_VECTOR,
    SLIDE_EVENT_UNPLACE,
    SLIDE_EVENT_PLACE,
    SLIDE_EVENT_BUTT,
    SLIDE_EVENT_ROTATE,
    SLIDE_EVENT_FLIP,
    SLIDE_EVENT_OVERLAP,
    SLIDE_EVENT_ALIGN,
    SLIDE_EVENT_CENTER,
    SLIDE_EVENT_BUFFER,
    SLIDE_EVENT_FOLD,
    SLIDE_EVENT_SPLIT,
    SLIDE_EVENT_MATCHING,
    SLIDE_EVENT_OVERRIDE,
    SLIDE_EVENT_FREEROT,
    SLIDE_EVENT_NEWGROUP,
    SLIDE_EVENT_ADDGROUP,
    SLIDE_EVENT_REMGROUP,
    SLIDE_EVENT_DELGROUP,
    SLIDE_EVENT_NEWBLOCK,
    SLIDE_EVENT_DELBLOCK,
    SLIDE_EVENT_JOIN,
    SLIDE_EVENT_BLKBUF,
    SLIDE_EVENT_FITPIECE,
    SLIDE_EVENT_STEPPIECE,
    SLIDE_EVENT_POWERBUMP,
    SLIDE_EVENT_UNDO,
    SLIDE_EVENT_REDO
  }

  /// <summary>
  /// Each member is a single bit, with AddedOverride (16) written in hex. FlipOverride |
  /// OverlapOverride = 5.
  /// </summary>
  [Flags]
  public enum LayruleOverride {
    FlipOverride = 1,
    RotateOverride = 2,
    OverlapOverride = 4,
    UnusedOverride = 8,
    AddedOverride = 0x0010
  }

  /// <summary>
  /// Starts at 1, so default(LayruleTypeInfo) is 0 and matches neither name.
  /// </summary>
  public enum LayruleTypeInfo { Positional = 1, Sliding = 2 }

  /// <summary>
  /// Bit masks without [Flags], so a header value is read with &amp;. For example, 0x2A5 &amp;
  /// ORIENTATION (0xF) gives 5, and the remaining bits 0x200, 0x80 and 0x20 are VISIBLE, X_FLIPPED
  /// and PLACED. ToString on such a mix prints only the number.
  /// </summary>
  public enum MarkerCartoonHeaderBaseFlags {
    FLIP_ROT90 = 0x7,
    ROT_45_CCW = 0x8,
    ORIENTATION = 0xf,
    BLOCKED = 0x10,
    PLACED = 0x20,
    MAJOR = 0x40,
    X_FLIPPED = 0x80,
    Y_FLIPPED = 0x100,
    /// <summary>
    /// RIGHT_PIECE is X_FLIPPED | Y_FLIPPED, so (v &amp; RIGHT_PIECE) != 0 holds if either bit is
    /// set, while equality with RIGHT_PIECE holds only if both are.
    /// </summary>
    RIGHT_PIECE = 0x180,
    VISIBLE = 0x200,
    CUT_OUT = 0x400,
    PIECED = 0x800,
    FOLDED = 0x1000,
    ALT_DIR = 0x2000,
    BUFFERED = 0x4000,
    SMALL_PIECE = 0x8000
  }

  public enum MarkerConstructType {
    STATIC_CONST = 0,
    FLAW_CONST = 1,
    HIDE_CONST = 2,
    LINE_CONST = 3
  }

  /// <summary>
  /// DEFAULT_SPREAD_TYPE shares 0 with SINGLE_PLY, so ToString or Enum.GetName on 0 may return
  /// either name.
  /// </summary>
  public enum MarkerFabricSpreadType {
    SINGLE_PLY = 0,
    FACE_TO_FACE = 1,
    BOOK_FOLD = 2,
    TUBULAR = 3,
    DEFAULT_SPREAD_TYPE = 0
  }

  [Flags]
  public enum MarkerFlags {
    NoFlags = 0,
    LEE_ATTACH = 1,
    FLIP_MATCH = 2,
    ABSOLUTE_MARKER = 4,
    STATIC_BLOCK_MATCH = 8,
    DYNAMIC_BLOCK_MATCH = 0x10,
    MARKER_WITH_SIZECODE = 0x20,
    MARKER_HAS_ROUNDBUFFER = 0X40
  }

  public enum MarkerGroupType {
    FUSE_GROUP = 0x04,
    MARRY_GROUP = 0x08,
    SCOOP_GROUP = 0x20
  }

  /// <summary>
  /// Character literals become their character codes; for example, A_LINE = 'A' = 65. The last four
  /// members are plain numbers.
  /// </summary>
  public enum MarkerInternalType {
    A_LINE = 'A',
    B_LINE = 'B',
    DRILL_HOLE = 'D',
    DRILL_HOLE_NM = 'E',
    STRIPELINEINTRNL = 'G',
    CUTOUT_INTERNAL = 'H',
    USER_DEF = 'I',
    DRAFT_PERIM = 'L',
    MIRROR_LINE = 'M',
    FIXED_PIECE = 'P',

    
    SEAM_LINE = 'S',

    
    GRID_LINE = 'T',
    /// <summary>
    /// MATCH_LINE_n equals '0' + n for n from 0 to 16; for example, MATCH_LINE_12 = '&lt;' = 48 +
    /// 12 = 60.
    /// </summary>
    MATCH_LINE_0 = '0',
    MATCH_LINE_1 = '1',
    MATCH_LINE_2 = '2',
    MATCH_LINE_3 = '3',
    MATCH_LINE_4 = '4',
    MATCH_LINE_5 = '5',
    MATCH_LINE_6 = '6',
    MATCH_LINE_7 = '7',
    MATCH_LINE_8 = '8',
    MATCH_LINE_9 = '9',
    MATCH_LINE_10 = ':',
    MATCH_LINE_11 = ';',
    MATCH_LINE_12 = '<',
    MATCH_LINE_13 = '=',
    MATCH_LINE_14 = '>',
    MATCH_LINE_15 = '?',
    MATCH_LINE_16 = '@',

    PDS_CUT_OVERRIDE = '*',
    PDS_TEXT_INTERNAL = '!',
    DRILL3INTERNAL = 'K',

    
    DRILL4INTERNAL = 'N',
    
    INTERNAL_TYPE_EXTENDED = 'c',
    /// <summary>
    /// '\x0064' is code 100, one above INTERNAL_TYPE_EXTENDED ('c' = 99).
    /// </summary>
    NUMBERED_INTERNALS_START = '\x0064',
    MIRRORED_NUMBERED_START = 0x3A98,
    NUMBERED_INTERNALS_END = 0x7d00,
    MM_NUMBERED_INTERNALS_END = 355
  }

  /// <summary>
  /// Some pairs share a value: MATCH_RELATIV_PLAID and MATCH_RELATIV_STRIPE are both 0, and
  /// MATCH_SAME and MATCH_SAME_STRIPE are both 2. A switch therefore cannot list both names of a
  /// pair as cases.
  /// </summary>
  public enum MarkerMatchRuleType {
    MATCH_RELATIV_PLAID = 0x00,
    NO_MATCH = 0x01,                 
    MATCH_SAME = 0x02,               
    MATCH_SYM_CENTERING = 0x04,
    MATCH_RELATIV_STRIPE = 0x00,     
    MATCH_SAME_STRIPE = 0x02,        
    MATCH_SYM_TO_STRIPE = 0x03
  }

  public enum MarkerMatchRuleUnitsType {
    MATRUL_DISTANCE = 0,       
    MATRUL_PERCENT = 1
  }

  public enum MarkerMatchType {                
    MR_PIECE = 0,
    MR_MARKER = 1
  }

  /// <summary>
  /// Same names and values, 0 to 4, as Data.Pieces.PieceType.
  /// </summary>
  public enum MarkerPieceType {
    Regular = 0,
    FollowOn = 1,
    Mirror = 2,
    Large = 3,
    Draft = 4
  }

  public enum MarkerPiecingType {
    OL_NO_PIECING = 0,
    OL_FIXED_PIECING = -1
  }

  /// <summary>
  /// Explicit values 0 to 28. PointOption has similarly named members one higher, from ALT_START (0
  /// vs AlternateStart 1) to DART_NOTCH_PT (22 vs DartNotch 23). CUTTING_SLOW and CuttingSlow,
  /// however, are both 27, so no single offset converts every member between the two types.
  /// </summary>
  public enum MarkerPointOption {
    ALT_START = 0,
    LIFT_AND_PLUNGE = 1,
    STACK = 2,
    FACING = 3,
    FIXED_NEXT = 4,
    FIXED_PREV = 5,
    AVERAGE_RULE = 6,
    BLOCK_BUFFER = 7,
    ENTRY = 8,
    NO_SMOOTHING = 9,
    FORCE_SMOOTH = 10,
    TRANSITION = 11,
    BLOCK_BUFFER_END = 12,
    CORNER_PT = 13,
    CORNER_NOTCH_PT = 14,
    MTM_PASTE_PT = 15,
    FIRST_DART_POINT = 16,
    LAST_DART_POINT = 17,
    TIP_DART_POINT = 18,
    FOLD_FIRST_DART_POINT = 19,
    FOLD_LAST_DART_POINT = 20,
    PDS_TEXT_DEFAULT_SIZE = 21,
    DART_NOTCH_PT = 22,
    PROCESSED_TEMP_NOTCH_PT = 23,
    REFERENCE_NOTCH_PT = 24,
    INTERSECTION_NOTCH_PT = 25,
    GROUP_NOTCH_PT = 26,
    CUTTING_SLOW = 27,
    CUTTING_SLOW_END = 28
  }

  /// <summary>
  /// Values 0 to 8. PointType puts Unknown at 0, so each name here is one below its PointType
  /// counterpart; for example, GRADE_POINT is 0 and Grade is 1.
  /// </summary>
  public enum MarkerPointType {
    GRADE_POINT,
    NON_GRADE_POINT,
    CLOSURE_POINT,
    SMOOTH_POINT_TYPE,
    FOLD_GRADE_POINT,
    FOLD_NON_GRADE_POINT,
    MARK_POINT,
    INTERSECTION_POINT,
    TEMPORARY_NOTCH_POINT
  }

  public enum MarkerShrinkStretch {
    OrderShrinkStretch,
    ModelShrinkStretch
  }

  public enum MarkerSpliceDisplay {
    SPLICES_NONE = 0,
    SPLICES_BOT_IN,
    SPLICES_BOT_OUT,
    SPLICES_TOP_IN,
    SPLICES_TOP_OUT,
    SPLICES_INSIDE
  }

  public enum MarkerStatus {
    MARKER_UNMADE = 0,
    MARKER_MADE = 1,
    MARKER_APPROVED = 2,
    MARKER_NEEDS_APPROVAL = 3
  }

  public enum MarkerType {
    Marker,
    Layrule
  }
}
