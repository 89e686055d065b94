/*
 * Exposes named bitmap and icon images, each read through one shared ResourceManager that is built
 * on first use and then reused. The manager's base name comes from ResourceLoader.bwl, and the
 * manager is bound to the assembly that defines ImageAssets. Every image property passes that
 * manager, a key from ResourceLoader.bwl and the static resourceCulture field to Marker275.hut,
 * then casts the returned object to Bitmap or Icon. The Culture property reads and writes that
 * same field, so a culture set before an image read is passed on by all later reads. The class
 * keeps no other state and stores none of the images it returns.
 */
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Globalization;

namespace App {
	/// <summary>
	/// With Just My Code enabled, the debugger treats every member here as non-user code, so
	/// stepping into an image property does not stop inside these getters.
	/// </summary>
	[DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	internal sealed class ImageAssets {
		/// <summary>
		/// Null until the ResourceManager property is first read; after that it holds the single
		/// manager every image getter uses. Nothing in this class sets it back to null, so the base
		/// name and assembly chosen on that first read stay fixed afterwards.
		/// </summary>
		private static ResourceManager resourceMan;

		/// <summary>
		/// Starts as null, the default for a static reference field, and every image getter passes
		/// it unchanged to Marker275.hut; only the Culture setter changes it.
		/// </summary>
		private static CultureInfo resourceCulture;

		/// <summary>
		/// Creating an instance sets no state; since every member is static, an instance reaches
		/// nothing the type name does not already reach.
		/// </summary>
		internal ImageAssets() {
		}

		/// <summary>
		/// Marks the property as advanced, so editors that honour this attribute may hide it from
		/// completion lists; it has no effect at run time.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			get {
				// This null test alone decides whether a manager is built; once the field is set,
				// the bwl call and constructor below are skipped on every later read.
				if ((ImageAssets.resourceMan == null)) {
					// Constructing a ResourceManager reads no resource data yet, so a base name
					// that matches nothing does not fail here; the problem appears only when an
					// entry is first requested through the manager.
					ResourceManager temp = new ResourceManager(ResourceLoader.bwl(15235), typeof(ImageAssets).Assembly);
					ImageAssets.resourceMan = temp;
				}
				// Returns the cached instance, so every image getter below works through one
				// manager rather than building its own.
				return ImageAssets.resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			get {
				return ImageAssets.resourceCulture;
			}
			set {
				// There is no validation: null is stored as given, and because the field is static
				// the change is seen by every caller, not only the one that set it.
				ImageAssets.resourceCulture = value;
			}
		}

		/// <summary>
		/// The getter reads ResourceManager first, so whichever image property is touched first is
		/// the one that creates the shared manager; the key comes from ResourceLoader.bwl(15246)
		/// and the current resourceCulture goes along with it.
		/// </summary>
		internal static Bitmap AddAdaptPoint_16x16 {
			get {
				// C# evaluates arguments left to right: the ResourceManager property (which may
				// create the manager), then bwl for the key, then the culture field, and only then
				// Marker275.hut.
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15246), ImageAssets.resourceCulture);
				// This is an explicit reference cast: a null result passes through as null, while
				// a non-null object that is not a Bitmap throws InvalidCastException here rather
				// than where the caller uses it.
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The 16x16 and 32x32 forms of AddAdaptPoint use different key arguments, so each size is
		/// looked up and cast on its own, and no Icon form of this stem exists here.
		/// </summary>
		internal static Bitmap AddAdaptPoint_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15285), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Stands alone, with no sized or Icon companions in this class; like the other getters it
		/// returns whatever the lookup yields, cast to Bitmap.
		/// </summary>
		internal static Bitmap AddCurvePoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15324), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// This stem has four properties: unsuffixed, 16x16 and 32x32 Bitmaps plus a 16x161 Icon.
		/// Each has its own key, so one stem maps to entries of different types.
		/// </summary>
		internal static Bitmap AddHangerPoint {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15353), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap AddHangerPoint_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15382), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Shares its stem with the Bitmap property AddHangerPoint_16x16 but casts to Icon, so the
		/// entry behind its key has to hold an Icon; if that entry holds a Bitmap, reading this
		/// property throws InvalidCastException.
		/// </summary>
		internal static Icon AddHangerPoint_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15423), ImageAssets.resourceCulture);
				// The Icon cast behaves like the Bitmap one: null comes back as null, and any
				// other object that is not an Icon throws.
				return ((Icon)(obj));
			}
		}

		internal static Bitmap AddHangerPoint_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15466), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// AddPartPoint has only this 16x16 Bitmap and the 32x32 Bitmap below; there is no
		/// unsuffixed or Icon form to fall back on.
		/// </summary>
		internal static Bitmap AddPartPoint_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15507), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap AddPartPoint_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15544), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// With AlignNumbers_16x161 and AlignNumbers_32x32 this makes a Bitmap, Icon, Bitmap trio;
		/// callers pick the property by the type they need, since none of them converts between
		/// Bitmap and Icon.
		/// </summary>
		internal static Bitmap AlignNumbers_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15581), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon AlignNumbers_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15618), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap AlignNumbers_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15657), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Every read calls Marker275.hut again; this class caches the manager but not the image,
		/// so code that reads Analysis repeatedly repeats the lookup each time.
		/// </summary>
		internal static Bitmap Analysis {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15694), ImageAssets.resourceCulture);
				// The reference produced by the cast is returned as is; this class makes no copy
				// and keeps no reference of its own.
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Analysis_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15711), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Analysis_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15740), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Analysis_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15771), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Unlike most unsuffixed properties here, this one casts to Icon, so the entry behind its
		/// key has to hold an Icon rather than a Bitmap.
		/// </summary>
		internal static Icon APLsmall {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15800), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		/// <summary>
		/// Casts to Icon even though its name ends in _16x16, a suffix that most other properties
		/// here use for Bitmap; swapping it for another _16x16 property would change the type the
		/// caller receives.
		/// </summary>
		internal static Icon APLsmall_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15817), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		/// <summary>
		/// Reading AsymWall before any other image property, or before ResourceManager itself,
		/// still works, because the getter goes through the ResourceManager property and that
		/// builds the manager when the field is null.
		/// </summary>
		internal static Bitmap AsymWall {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15846), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap AsymWall_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15863), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Bitmap derives from Image but Icon does not, so this Icon cannot be assigned where an
		/// Image is expected; code needing an Image from it must convert it, for example with
		/// Icon.ToBitmap.
		/// </summary>
		internal static Icon AsymWall_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15892), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap AsymWall_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15923), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// AutomatedPts has no unsuffixed property; the 16x16 Bitmap, the 16x161 Icon and the 32x32
		/// Bitmap are the only properties under this stem.
		/// </summary>
		internal static Bitmap AutomatedPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15952), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon AutomatedPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(15989), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap AutomatedPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16028), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// No try or catch surrounds the lookup or the cast, so any exception from Marker275.hut or
		/// from the cast reaches the caller of BlockInserts_16x16 unchanged.
		/// </summary>
		internal static Bitmap BlockInserts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16065), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon BlockInserts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16102), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap BlockInserts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16141), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// BlockPt and BlockInserts are separate stems with separate keys; both follow the 16x16
		/// Bitmap, 16x161 Icon, 32x32 Bitmap layout, but neither reads the other's entries.
		/// </summary>
		internal static Bitmap BlockPt_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16178), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon BlockPt_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16205), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap BlockPt_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16234), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The key depends only on the integer argument, so renaming this property changes nothing
		/// in the lookup, while changing the argument changes which entry is read.
		/// </summary>
		internal static Bitmap BorrowLicense {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16261), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Follows the same four-property layout as AddHangerPoint; the unsuffixed Bitmap and the
		/// sized Bitmaps are distinct entries, so replacing one image leaves the others as they
		/// were.
		/// </summary>
		internal static Bitmap BuildingControlPoint {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16288), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap BuildingControlPoint_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16329), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon BuildingControlPoint_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16382), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap BuildingControlPoint_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16437), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// All getters here are read-only; there is no setter through which an image could be
		/// replaced at run time, so changing the Ceiling image means changing the entry behind its
		/// key.
		/// </summary>
		internal static Bitmap Ceiling {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16490), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Ceiling_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16505), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Ceiling_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16532), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Ceiling_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16561), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// CivilCtrlPts has no unsuffixed property; callers wanting a default size must choose
		/// 16x16 or 32x32 explicitly.
		/// </summary>
		internal static Bitmap CivilCtrlPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16588), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon CivilCtrlPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16625), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap CivilCtrlPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16664), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Each Cleanup variant is read through the same shared manager and culture, so a Culture
		/// change made between reading Cleanup and Cleanup_32x32 makes the two reads pass different
		/// cultures.
		/// </summary>
		internal static Bitmap Cleanup {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16701), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Cleanup_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16716), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Cleanup_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16743), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Cleanup_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16772), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Because the getter is static, callers read ImageAssets.Compare without an instance; the
		/// internal constructor is not needed for any lookup.
		/// </summary>
		internal static Bitmap Compare {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16799), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Compare_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16814), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Compare_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16841), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Compare_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16870), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ConduitStub and PipeStub are separate stems with their own keys, and both come in the
		/// same four-property layout of unsuffixed, 16x16, 16x161 and 32x32.
		/// </summary>
		internal static Bitmap ConduitStub {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16897), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ConduitStub_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16920), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ConduitStub_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16955), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ConduitStub_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(16992), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Bitmap and Icon both implement IDisposable, and this class stores no reference to what
		/// it returns, so nothing here ever disposes the image a caller gets from ConnectPts.
		/// </summary>
		internal static Bitmap ConnectPts {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17027), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ConnectPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17048), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ConnectPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17081), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ConnectPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17116), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The culture argument is read at call time, not captured when the manager is built, so a
		/// later change to Culture reaches CoordSys without rebuilding anything.
		/// </summary>
		internal static Bitmap CoordSys {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17149), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap CoordSys_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17166), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon CoordSys_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17195), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap CoordSys_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17226), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The unsuffixed name here is CopyPoints while the sized properties below use the CopyPt
		/// stem; since each property carries its own key argument, the naming difference does not
		/// affect which entry is read.
		/// </summary>
		internal static Bitmap CopyPoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17255), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap CopyPt_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17276), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon CopyPt_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17301), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap CopyPt_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17328), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// DeleteDimensions has only the 16x16 Bitmap, the 16x161 Icon and the 32x32 Bitmap; there
		/// is no unsuffixed form.
		/// </summary>
		internal static Bitmap DeleteDimensions_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17353), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon DeleteDimensions_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17398), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap DeleteDimensions_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17445), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The name DescS_R is used as it stands; nothing in the getter ties its behaviour to the
		/// name, only to the bwl argument.
		/// </summary>
		internal static Bitmap DescS_R {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17490), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap DescS_R_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17505), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon DescS_R_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17532), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap DescS_R_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17561), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Lower-case names such as dxf are kept as they stand; C# member names are case-sensitive,
		/// so callers must match this casing exactly.
		/// </summary>
		internal static Bitmap dxf {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17588), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap dxf_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17595), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon dxf_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17614), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap dxf_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17635), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// EditAutoMap has all four forms, whereas the EditCodeMap stem below lacks an unsuffixed
		/// one; callers moving between the two stems must not assume the same set of properties.
		/// </summary>
		internal static Bitmap EditAutoMap {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17654), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap EditAutoMap_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17677), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon EditAutoMap_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17712), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap EditAutoMap_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17749), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Unlike EditAutoMap above, this stem has no unsuffixed Bitmap, only this 16x16 Bitmap,
		/// the 16x161 Icon and the 32x32 Bitmap.
		/// </summary>
		internal static Bitmap EditCodeMap_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17784), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon EditCodeMap_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17819), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap EditCodeMap_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17856), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// A null result from the lookup is returned to the caller as null, not replaced by a
		/// placeholder, so code using ExcelTable has to cope with null itself.
		/// </summary>
		internal static Bitmap ExcelTable {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17891), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ExcelTable_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17912), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ExcelTable_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17945), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ExcelTable_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(17980), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ExportParams pairs with ImportParams further down in layout only: both stems have the
		/// three sized forms and no unsuffixed one, each with its own keys.
		/// </summary>
		internal static Bitmap ExportParams_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18013), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ExportParams_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18050), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ExportParams_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18089), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ExportPoints has all four forms, unlike ExportParams above, so an unsuffixed read is
		/// available here but not for ExportParams.
		/// </summary>
		internal static Bitmap ExportPoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18126), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ExportPoints_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18151), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ExportPoints_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18188), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ExportPoints_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18227), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The cast to Bitmap is the only type check on the Extrusion entry; nothing tests its size
		/// or pixel format before it is returned.
		/// </summary>
		internal static Bitmap Extrusion {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18264), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Extrusion_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18283), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Extrusion_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18314), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Extrusion_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18347), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Like dxf, face is a lower-case name used as it stands, and its sized and Icon siblings
		/// keep the same lower-case stem.
		/// </summary>
		internal static Bitmap face {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18378), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap face_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18387), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon face_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18408), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap face_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18431), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// FacestoPolys has no unsuffixed form; only the 16x16 Bitmap, the 16x161 Icon and the
		/// 32x32 Bitmap exist under this stem.
		/// </summary>
		internal static Bitmap FacestoPolys_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18452), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon FacestoPolys_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18489), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap FacestoPolys_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18528), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// A single Bitmap with no sized or Icon companions; every image a caller needs under this
		/// name comes from this one key.
		/// </summary>
		internal static Bitmap FindBlock {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18565), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Grid and OffsetGrid are separate stems; OffsetGrid lacks an unsuffixed form while Grid
		/// has all four, and neither shares keys with the other.
		/// </summary>
		internal static Bitmap Grid {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18584), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Grid_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18593), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Grid_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18614), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Grid_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18637), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Stands alone with no sized variants, and its getter follows the same lookup and Bitmap
		/// cast as every other image here.
		/// </summary>
		internal static Bitmap HangerBom {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18658), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// HangerHeight has no unsuffixed property; the 16x16 Bitmap is the smallest form this stem
		/// offers.
		/// </summary>
		internal static Bitmap HangerHeight_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18677), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon HangerHeight_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18714), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap HangerHeight_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18753), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// HangerPt is distinct from the AddHangerPoint and SetHangerPoints properties; each reads
		/// the entry behind its own key, so changing one image leaves the others untouched.
		/// </summary>
		internal static Bitmap HangerPt_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18790), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon HangerPt_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18819), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap HangerPt_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18850), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Reading Help through a null Culture passes null to Marker275.hut; what that means for
		/// the lookup is settled inside Marker275.hut, not here.
		/// </summary>
		internal static Bitmap Help {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18879), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Help_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18888), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Help_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18909), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Help_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18932), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// All four ImportControlPoints forms share the one manager, so the base name from
		/// bwl(15235) decides where every one of them is looked up.
		/// </summary>
		internal static Bitmap ImportControlPoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18953), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ImportControlPoints_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(18992), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ImportControlPoints_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19043), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ImportControlPoints_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19096), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ImportParams has the three sized forms only, matching ExportParams; there is no
		/// unsuffixed ImportParams property.
		/// </summary>
		internal static Bitmap ImportParams_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19147), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ImportParams_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19184), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ImportParams_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19223), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Each ImportPoints variant is a separate lookup; reading the 32x32 Bitmap does not make
		/// the 16x16 one any cheaper to read afterwards as far as this class is concerned.
		/// </summary>
		internal static Bitmap ImportPoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19260), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ImportPoints_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19285), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ImportPoints_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19322), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ImportPoints_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19361), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Only two properties use the Instances stem, both Bitmap; there is no Icon counterpart
		/// and no unsuffixed form.
		/// </summary>
		internal static Bitmap Instances_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19398), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Instances_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19429), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// LayerDimensions and ListDimensions follow the same three-form layout with separate keys;
		/// a caller switching between them gets the same set of types back.
		/// </summary>
		internal static Bitmap LayerDimensions_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19460), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon LayerDimensions_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19503), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap LayerDimensions_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19548), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// A lone Bitmap, separate from BorrowLicense and ReturnLicense, each of which has its own
		/// key and no sized variants.
		/// </summary>
		internal static Bitmap License {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19591), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The 16x161 property of this stem returns an Icon while the _16x16 one returns a Bitmap,
		/// so the two are not interchangeable even though their names differ by one character.
		/// </summary>
		internal static Bitmap ListDimensions_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19606), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ListDimensions_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19647), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ListDimensions_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19690), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// LocateDupes has all four forms; the unsuffixed Bitmap has its own key rather than
		/// reusing either sized entry.
		/// </summary>
		internal static Bitmap LocateDupes {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19731), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap LocateDupes_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19754), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon LocateDupes_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19789), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap LocateDupes_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19826), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// No bounds or argument checks are needed in these getters because none takes a parameter;
		/// the only inputs are the fixed key argument and the shared culture field.
		/// </summary>
		internal static Bitmap Manage {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19861), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Manage_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19874), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Manage_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19899), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Manage_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19926), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ManualPts has the three sized forms only, with no unsuffixed Bitmap.
		/// </summary>
		internal static Bitmap ManualPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19951), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ManualPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(19982), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ManualPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20015), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// MarkBlocks and MarkPts share the three-form layout; each uses its own keys, so their
		/// images can differ at each size.
		/// </summary>
		internal static Bitmap MarkBlocks_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20046), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon MarkBlocks_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20079), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap MarkBlocks_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20114), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// An InvalidCastException from this getter means the entry behind its key holds something
		/// other than a Bitmap; the 16x161 Icon sibling is the property for an Icon.
		/// </summary>
		internal static Bitmap MarkPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20147), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon MarkPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20174), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap MarkPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20203), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Every ModelLine form passes the same resourceCulture, so a Culture change applies to all
		/// four at their next read.
		/// </summary>
		internal static Bitmap ModelLine {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20230), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ModelLine_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20249), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ModelLine_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20280), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ModelLine_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20313), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ModifyPoints lacks an unsuffixed form; the 16x16 Bitmap, the 16x161 Icon and the 32x32
		/// Bitmap are the only properties under this stem.
		/// </summary>
		internal static Bitmap ModifyPoints_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20344), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ModifyPoints_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20381), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ModifyPoints_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20420), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Nesting has all four forms, and each getter reads ResourceManager anew, so all of them
		/// return images looked up through the same cached manager.
		/// </summary>
		internal static Bitmap Nesting {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20457), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Nesting_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20472), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Nesting_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20499), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Nesting_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20528), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// NumberCustBlockPts has all four forms, while NumberPoints below stands alone; the two
		/// stems share no keys.
		/// </summary>
		internal static Bitmap NumberCustBlockPts {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20555), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap NumberCustBlockPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20592), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon NumberCustBlockPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20641), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap NumberCustBlockPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20692), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// A lone Bitmap with no sized or Icon companions, looked up the same way as the rest.
		/// </summary>
		internal static Bitmap NumberPoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20741), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// OffsetGrid offers only the sized forms, unlike Grid above, so there is no unsuffixed
		/// OffsetGrid to read.
		/// </summary>
		internal static Bitmap OffsetGrid_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20766), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon OffsetGrid_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20799), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap OffsetGrid_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20834), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// PCAnalysis and Analysis are separate stems with separate keys, each with all four forms.
		/// </summary>
		internal static Bitmap PCAnalysis {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20867), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap PCAnalysis_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20888), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon PCAnalysis_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20921), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap PCAnalysis_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20956), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// The PipeStub Icon variant, like every Icon property here, cannot be assigned where an
		/// Image is expected without conversion, while the Bitmap variants can.
		/// </summary>
		internal static Bitmap PipeStub {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(20989), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap PipeStub_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21006), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon PipeStub_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21035), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap PipeStub_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21066), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Like APLsmall, an unsuffixed property that casts to Icon, and it has no sized siblings;
		/// the entry behind its key has to hold an Icon.
		/// </summary>
		internal static Icon POINT_LAYOUT_launch {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21095), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		/// <summary>
		/// PointGroupCenter has the three sized forms and no unsuffixed one.
		/// </summary>
		internal static Bitmap PointGroupCenter_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21134), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon PointGroupCenter_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21179), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap PointGroupCenter_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21226), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Its suffix differs from the 16x16 and 32x32 used elsewhere; nothing here checks the
		/// returned bitmap's dimensions, so the suffix is part of the name only.
		/// </summary>
		internal static Bitmap POINTLAYOUT_about_580x245 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21271), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// PointOffset offers the three sized forms only; there is no unsuffixed property for it.
		/// </summary>
		internal static Bitmap PointOffset_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21322), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon PointOffset_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21357), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap PointOffset_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21394), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Its bwl argument, 10903, sits well below the 21394 and 21429 used by its neighbours;
		/// each argument belongs to its own property, so moving or copying property blocks must
		/// carry the argument along unchanged.
		/// </summary>
		internal static Bitmap Renumber {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(10903), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Renumber_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21429), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Renumber_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21458), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Renumber_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21489), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// A lone Bitmap, looked up through its own key and separate from BorrowLicense and
		/// License.
		/// </summary>
		internal static Bitmap ReturnLicense {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21518), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Room has all four forms; the unsuffixed Room and Room_16x16 are separate entries, so one
		/// cannot stand in for the other without a separate read.
		/// </summary>
		internal static Bitmap Room {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21545), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Room_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21554), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Room_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21575), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Room_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21598), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Only the 32x32 form exists for ScalePt; there is no 16x16 Bitmap or Icon variant to read
		/// instead.
		/// </summary>
		internal static Bitmap ScalePt_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21619), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// SelectionPts and SelectPts are distinct stems; SelectionPts has no unsuffixed property
		/// while SelectPts has all four forms.
		/// </summary>
		internal static Bitmap SelectionPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21646), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon SelectionPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21683), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap SelectionPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21722), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// All four SelectPts forms share the manager built on first use, so they fail or succeed
		/// together if its base name matches nothing.
		/// </summary>
		internal static Bitmap SelectPts {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21759), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap SelectPts_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21778), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon SelectPts_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21809), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap SelectPts_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21842), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// A lone Bitmap, separate from the AddHangerPoint and HangerPt properties, each reading
		/// its own entry.
		/// </summary>
		internal static Bitmap SetHangerPoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21873), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Like ScalePt_32x32, only the 32x32 form exists for this stem.
		/// </summary>
		internal static Bitmap SetShape_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21904), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Like Renumber, its argument 13684 breaks the ascending run around it, with 21904 before
		/// and 21933 after; the argument stays tied to this property whatever its position in the
		/// class.
		/// </summary>
		internal static Bitmap Settings {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(13684), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Settings_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21933), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Settings_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21962), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Settings_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(21993), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ShowHideDesc has all four forms; each read goes through Marker275.hut with the culture
		/// current at that moment.
		/// </summary>
		internal static Bitmap ShowHideDesc {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22022), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ShowHideDesc_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22047), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ShowHideDesc_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22084), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap ShowHideDesc_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22123), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// A lone Bitmap with no sized or Icon variants, read through the shared manager like every
		/// other image.
		/// </summary>
		internal static Bitmap SiteControlPoints {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22160), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// SlabPoints has the three sized forms only; there is no unsuffixed SlabPoints property.
		/// </summary>
		internal static Bitmap SlabPoints_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22195), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon SlabPoints_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22228), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap SlabPoints_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22263), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Tag has all four forms; an exception from its lookup or cast propagates unchanged, since
		/// the getter catches nothing.
		/// </summary>
		internal static Bitmap Tag {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22296), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Tag_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22303), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Tag_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22322), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Tag_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22343), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// Wall and AsymWall are separate stems with separate keys, each with all four forms.
		/// </summary>
		internal static Bitmap Wall {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22362), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap Wall_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22371), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon Wall_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22392), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		internal static Bitmap Wall_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22415), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		/// <summary>
		/// ZoomToNum has all four forms, following the unsuffixed, 16x16, 16x161 Icon and 32x32
		/// layout.
		/// </summary>
		internal static Bitmap ZoomToNum {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22436), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Bitmap ZoomToNum_16x16 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22455), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}

		internal static Icon ZoomToNum_16x161 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22486), ImageAssets.resourceCulture);
				return ((Icon)(obj));
			}
		}

		/// <summary>
		/// Like every other image getter, this one returns a fresh lookup result on each read and
		/// keeps nothing in ImageAssets between calls.
		/// </summary>
		internal static Bitmap ZoomToNum_32x32 {
			get {
				object obj = Marker275.hut(ImageAssets.ResourceManager, ResourceLoader.bwl(22519), ImageAssets.resourceCulture);
				return ((Bitmap)(obj));
			}
		}
	}
}
