/*
 * Maps Java class names in six com/galvorio/torrelio/maps packages to managed type names, so the
 * runtime can find the managed type for a Java class by its name. RegisterPackages gives
 * TypeManager the package names together with one converter per package, paired by position. Each
 * converter builds its package's "javaName:managedName" table on first use, caches it in a static
 * field, and passes it with the requested Java name to Lookup. Lookup asks TypeManager for the
 * matching managed name and resolves it with Type.GetType. A name with no entry, or a managed name
 * that cannot be resolved, yields null.
 */
using System;

namespace Java.Interop {
	/// <summary>
	/// Holds only static fields and static methods; every member works on the shared per-package
	/// tables.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Each of these six fields caches one package's table. It stays null until that package's
		/// converter is first called, and is then reused for every later lookup in that package.
		/// </summary>
		static string[] package_com_galvorio_torrelio_maps_api_mappings;
		/// <summary>
		/// Filled by the converter for the root package, which has by far the most entries of the
		/// six.
		/// </summary>
		static string[] package_com_galvorio_torrelio_maps_mappings;
		/// <summary>
		/// Filled by the common/util converter and holds two entries once built.
		/// </summary>
		static string[] package_com_galvorio_torrelio_maps_common_util_mappings;
		/// <summary>
		/// Filled by the internal converter and holds a single entry once built.
		/// </summary>
		static string[] package_com_galvorio_torrelio_maps_internal_mappings;
		/// <summary>
		/// Filled by the model/animation converter and holds six entries once built.
		/// </summary>
		static string[] package_com_galvorio_torrelio_maps_model_animation_mappings;
		/// <summary>
		/// Filled by the model converter, the last one registered, which is paired with the last
		/// package name in RegisterPackages.
		/// </summary>
		static string[] package_com_galvorio_torrelio_maps_model_mappings;

		/// <summary>
		/// The converters reach TypeManager only through this call, so none of these tables is
		/// consulted until it has run.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The package array and the converter array are paired by position, so both must keep
			// the same order and length. The first name, "com/galvorio/torrelio/maps/api", goes
			// with lookup_com_galvorio_torrelio_maps_api_package, and the sixth,
			// "com/galvorio/torrelio/maps/model", goes with
			// lookup_com_galvorio_torrelio_maps_model_package. Adding a package means adding its
			// name and its converter at the same index in both arrays; swapping two converters
			// would make each package search the other package's table.
			TypeManager.RegisterPackages (new []{ "com/galvorio/torrelio/maps/api", "com/galvorio/torrelio/maps", "com/galvorio/torrelio/maps/common/util", "com/galvorio/torrelio/maps/internal", "com/galvorio/torrelio/maps/model/animation", "com/galvorio/torrelio/maps/model" }, new [] {
				new Converter<string, Type> (lookup_com_galvorio_torrelio_maps_api_package),
				new Converter<string, Type> (lookup_com_galvorio_torrelio_maps_package),
				new Converter<string, Type> (lookup_com_galvorio_torrelio_maps_common_util_package),
				new Converter<string, Type> (lookup_com_galvorio_torrelio_maps_internal_package),
				new Converter<string, Type> (lookup_com_galvorio_torrelio_maps_model_animation_package),
				new Converter<string, Type> (lookup_com_galvorio_torrelio_maps_model_package),
			});
		}

		/// <summary>
		/// Each entry has the form "javaName:managedName". Java nested classes use '$' and their
		/// managed names use '/'. For example, "com/galvorio/torrelio/maps/model/LatLngBounds$Builder"
		/// maps to "Galvorio.Torrelio.Maps.Model.LatLngBounds/Builder".
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// LookupTypeMapping receives the whole table and the full Java name. A null result
			// means this table has no entry for that name, and the method returns null without
			// calling Type.GetType.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// Type.GetType with only a name string returns null rather than throwing when the type
			// cannot be found, so a missing mapping and an unresolvable managed name both reach
			// the caller as null.
			return managedType == null ? null : System.Type.GetType (managedType);
		}

		/// <summary>
		/// Converter for the com/galvorio/torrelio/maps/api package. Its table holds only R and the
		/// classes nested in R.
		/// </summary>
		static Type lookup_com_galvorio_torrelio_maps_api_package (string klass)
		{
			// The table is built once and stored in the static field. Later calls find the field
			// non-null and go straight to Lookup with the cached array.
			if (package_com_galvorio_torrelio_maps_api_mappings == null)
				package_com_galvorio_torrelio_maps_api_mappings = new string [] {
					"com/galvorio/torrelio/maps/api/R:Galvorio.Torrelio.Maps.Api.R",
					"com/galvorio/torrelio/maps/api/R$attr:Galvorio.Torrelio.Maps.Api.R/Attr",
					"com/galvorio/torrelio/maps/api/R$color:Galvorio.Torrelio.Maps.Api.R/Color",
					"com/galvorio/torrelio/maps/api/R$dimen:Galvorio.Torrelio.Maps.Api.R/Dimen",
					"com/galvorio/torrelio/maps/api/R$drawable:Galvorio.Torrelio.Maps.Api.R/Drawable",
					"com/galvorio/torrelio/maps/api/R$id:Galvorio.Torrelio.Maps.Api.R/Id",
					"com/galvorio/torrelio/maps/api/R$layout:Galvorio.Torrelio.Maps.Api.R/Layout",
					"com/galvorio/torrelio/maps/api/R$string:Galvorio.Torrelio.Maps.Api.R/String",
					"com/galvorio/torrelio/maps/api/R$styleable:Galvorio.Torrelio.Maps.Api.R/Styleable",
				};
			// klass is the full slash-separated Java name, such as "com/galvorio/torrelio/maps/api/R$id",
			// not a short class name.
			return Lookup (package_com_galvorio_torrelio_maps_api_mappings, klass);
		}

		/// <summary>
		/// Converter for the root package com/galvorio/torrelio/maps. It also serves CameraUpdate,
		/// whose entry is the first in this table.
		/// </summary>
		static Type lookup_com_galvorio_torrelio_maps_package (string klass)
		{
			// Java nested classes are written with '$'. Where there are two '$' levels, as in
			// "com/galvorio/torrelio/maps/maf$maa$maa", the managed name
			// "Galvorio.Torrelio.Maps.MafMaa/Maa" joins the first level into the outer type name
			// and uses '/' only for the inner level. A single level, as in
			// "com/galvorio/torrelio/maps/mbt$maa", can instead map with '/' to
			// "Galvorio.Torrelio.Maps.Mbt/Maa", so each entry must be read as written.
			if (package_com_galvorio_torrelio_maps_mappings == null)
				package_com_galvorio_torrelio_maps_mappings = new string [] {
					"com/galvorio/torrelio/maps/CameraUpdate:Galvorio.Torrelio.Maps.CameraUpdate",
					"com/galvorio/torrelio/maps/CameraUpdateFactory:Galvorio.Torrelio.Maps.CameraUpdateFactory",
					"com/galvorio/torrelio/maps/GalvorioMap:Galvorio.Torrelio.Maps.GalvorioMap",
					"com/galvorio/torrelio/maps/GalvorioMapOptions:Galvorio.Torrelio.Maps.GalvorioMapOptions",
					"com/galvorio/torrelio/maps/maa:Galvorio.Torrelio.Maps.Maa",
					"com/galvorio/torrelio/maps/mab:Galvorio.Torrelio.Maps.Mab",
					"com/galvorio/torrelio/maps/mac:Galvorio.Torrelio.Maps.Mac",
					"com/galvorio/torrelio/maps/mad$maa:Galvorio.Torrelio.Maps.MadMaa",
					"com/galvorio/torrelio/maps/mae$maa:Galvorio.Torrelio.Maps.MaeMaa",
					"com/galvorio/torrelio/maps/maf$maa:Galvorio.Torrelio.Maps.MafMaa",
					"com/galvorio/torrelio/maps/maf$maa$maa:Galvorio.Torrelio.Maps.MafMaa/Maa",
					"com/galvorio/torrelio/maps/mag$maa:Galvorio.Torrelio.Maps.MagMaa",
					"com/galvorio/torrelio/maps/mag$maa$maa:Galvorio.Torrelio.Maps.MagMaa/Maa",
					"com/galvorio/torrelio/maps/mah$maa:Galvorio.Torrelio.Maps.MahMaa",
					"com/galvorio/torrelio/maps/mah$maa$maa:Galvorio.Torrelio.Maps.MahMaa/Maa",
					"com/galvorio/torrelio/maps/mai$maa:Galvorio.Torrelio.Maps.MaiMaa",
					"com/galvorio/torrelio/maps/maj$maa:Galvorio.Torrelio.Maps.MajMaa",
					"com/galvorio/torrelio/maps/mak$maa:Galvorio.Torrelio.Maps.MakMaa",
					"com/galvorio/torrelio/maps/mak$maa$maa:Galvorio.Torrelio.Maps.MakMaa/Maa",
					"com/galvorio/torrelio/maps/mal$maa:Galvorio.Torrelio.Maps.MalMaa",
					"com/galvorio/torrelio/maps/mal$maa$maa:Galvorio.Torrelio.Maps.MalMaa/Maa",
					"com/galvorio/torrelio/maps/mam$maa:Galvorio.Torrelio.Maps.MamMaa",
					"com/galvorio/torrelio/maps/mam$maa$maa:Galvorio.Torrelio.Maps.MamMaa/Maa",
					"com/galvorio/torrelio/maps/man$maa:Galvorio.Torrelio.Maps.ManMaa",
					"com/galvorio/torrelio/maps/mao$maa:Galvorio.Torrelio.Maps.MaoMaa",
					"com/galvorio/torrelio/maps/map$maa:Galvorio.Torrelio.Maps.MapMaa",
					"com/galvorio/torrelio/maps/MapClientIdentify:Galvorio.Torrelio.Maps.MapClientIdentify",
					"com/galvorio/torrelio/maps/MapFragment:Galvorio.Torrelio.Maps.MapFragment",
					"com/galvorio/torrelio/maps/MapsInitializer:Galvorio.Torrelio.Maps.MapsInitializer",
					"com/galvorio/torrelio/maps/MapView:Galvorio.Torrelio.Maps.MapView",
					"com/galvorio/torrelio/maps/maq$maa:Galvorio.Torrelio.Maps.MaqMaa",
					"com/galvorio/torrelio/maps/mar$maa:Galvorio.Torrelio.Maps.MarMaa",
					"com/galvorio/torrelio/maps/mas$maa:Galvorio.Torrelio.Maps.MasMaa",
					"com/galvorio/torrelio/maps/mat$maa:Galvorio.Torrelio.Maps.MatMaa",
					"com/galvorio/torrelio/maps/mau$maa:Galvorio.Torrelio.Maps.MauMaa",
					"com/galvorio/torrelio/maps/mav$maa:Galvorio.Torrelio.Maps.MavMaa",
					"com/galvorio/torrelio/maps/maw$maa:Galvorio.Torrelio.Maps.MawMaa",
					"com/galvorio/torrelio/maps/max$maa:Galvorio.Torrelio.Maps.MaxMaa",
					"com/galvorio/torrelio/maps/max$maa$maa:Galvorio.Torrelio.Maps.MaxMaa/Maa",
					"com/galvorio/torrelio/maps/may$maa:Galvorio.Torrelio.Maps.MayMaa",
					"com/galvorio/torrelio/maps/maz$maa:Galvorio.Torrelio.Maps.MazMaa",
					"com/galvorio/torrelio/maps/mba$maa:Galvorio.Torrelio.Maps.MbaMaa",
					"com/galvorio/torrelio/maps/mbb$maa:Galvorio.Torrelio.Maps.MbbMaa",
					"com/galvorio/torrelio/maps/mbc$maa:Galvorio.Torrelio.Maps.MbcMaa",
					"com/galvorio/torrelio/maps/mbd$maa:Galvorio.Torrelio.Maps.MbdMaa",
					"com/galvorio/torrelio/maps/mbe$maa:Galvorio.Torrelio.Maps.MbeMaa",
					"com/galvorio/torrelio/maps/mbf$maa:Galvorio.Torrelio.Maps.MbfMaa",
					"com/galvorio/torrelio/maps/mbg$maa:Galvorio.Torrelio.Maps.MbgMaa",
					"com/galvorio/torrelio/maps/mbh$maa:Galvorio.Torrelio.Maps.MbhMaa",
					"com/galvorio/torrelio/maps/mbi$maa:Galvorio.Torrelio.Maps.MbiMaa",
					"com/galvorio/torrelio/maps/mbj$maa:Galvorio.Torrelio.Maps.MbjMaa",
					"com/galvorio/torrelio/maps/mbk$maa:Galvorio.Torrelio.Maps.MbkMaa",
					"com/galvorio/torrelio/maps/mbl$maa:Galvorio.Torrelio.Maps.MblMaa",
					"com/galvorio/torrelio/maps/mbm$maa:Galvorio.Torrelio.Maps.MbmMaa",
					"com/galvorio/torrelio/maps/mbn$maa:Galvorio.Torrelio.Maps.MbnMaa",
					"com/galvorio/torrelio/maps/mbn$maa$maa:Galvorio.Torrelio.Maps.MbnMaa/Maa",
					"com/galvorio/torrelio/maps/mbo$maa:Galvorio.Torrelio.Maps.MboMaa",
					"com/galvorio/torrelio/maps/mbq$maa:Galvorio.Torrelio.Maps.MbqMaa",
					"com/galvorio/torrelio/maps/mbq$maa$maa:Galvorio.Torrelio.Maps.MbqMaa/Maa",
					"com/galvorio/torrelio/maps/mbr$maa:Galvorio.Torrelio.Maps.MbrMaa",
					"com/galvorio/torrelio/maps/mbr$maa$maa:Galvorio.Torrelio.Maps.MbrMaa/Maa",
					"com/galvorio/torrelio/maps/mbs$maa:Galvorio.Torrelio.Maps.MbsMaa",
					"com/galvorio/torrelio/maps/mbs$maa$maa:Galvorio.Torrelio.Maps.MbsMaa/Maa",
					"com/galvorio/torrelio/maps/mbt:Galvorio.Torrelio.Maps.Mbt",
					"com/galvorio/torrelio/maps/mbt$maa:Galvorio.Torrelio.Maps.Mbt/Maa",
					"com/galvorio/torrelio/maps/mbu:Galvorio.Torrelio.Maps.Mbu",
					"com/galvorio/torrelio/maps/mbv:Galvorio.Torrelio.Maps.Mbv",
					"com/galvorio/torrelio/maps/mbw:Galvorio.Torrelio.Maps.Mbw",
					"com/galvorio/torrelio/maps/mby:Galvorio.Torrelio.Maps.Mby",
					"com/galvorio/torrelio/maps/mbz$maa:Galvorio.Torrelio.Maps.MbzMaa",
					"com/galvorio/torrelio/maps/mbz$maa$maa:Galvorio.Torrelio.Maps.MbzMaa/Maa",
					"com/galvorio/torrelio/maps/mca$maa:Galvorio.Torrelio.Maps.McaMaa",
					"com/galvorio/torrelio/maps/mca$maa$maa:Galvorio.Torrelio.Maps.McaMaa/Maa",
					"com/galvorio/torrelio/maps/mcb$maa:Galvorio.Torrelio.Maps.McbMaa",
					"com/galvorio/torrelio/maps/mcb$maa$maa:Galvorio.Torrelio.Maps.McbMaa/Maa",
					"com/galvorio/torrelio/maps/mcc$maa:Galvorio.Torrelio.Maps.MccMaa",
					"com/galvorio/torrelio/maps/mcc$maa$maa:Galvorio.Torrelio.Maps.MccMaa/Maa",
					"com/galvorio/torrelio/maps/mcd$maa:Galvorio.Torrelio.Maps.McdMaa",
					"com/galvorio/torrelio/maps/mcd$maa$maa:Galvorio.Torrelio.Maps.McdMaa/Maa",
					"com/galvorio/torrelio/maps/mce$maa:Galvorio.Torrelio.Maps.MceMaa",
					"com/galvorio/torrelio/maps/mce$maa$maa:Galvorio.Torrelio.Maps.MceMaa/Maa",
					"com/galvorio/torrelio/maps/mcf$maa:Galvorio.Torrelio.Maps.McfMaa",
					"com/galvorio/torrelio/maps/mcf$maa$maa:Galvorio.Torrelio.Maps.McfMaa/Maa",
					"com/galvorio/torrelio/maps/mcg$maa:Galvorio.Torrelio.Maps.McgMaa",
					"com/galvorio/torrelio/maps/mcg$maa$maa:Galvorio.Torrelio.Maps.McgMaa/Maa",
					"com/galvorio/torrelio/maps/mch$maa:Galvorio.Torrelio.Maps.MchMaa",
					"com/galvorio/torrelio/maps/mch$maa$maa:Galvorio.Torrelio.Maps.MchMaa/Maa",
					"com/galvorio/torrelio/maps/mci$maa:Galvorio.Torrelio.Maps.MciMaa",
					"com/galvorio/torrelio/maps/mci$maa$maa:Galvorio.Torrelio.Maps.MciMaa/Maa",
					"com/galvorio/torrelio/maps/mcj:Galvorio.Torrelio.Maps.Mcj",
					"com/galvorio/torrelio/maps/mck:Galvorio.Torrelio.Maps.Mck",
					"com/galvorio/torrelio/maps/mcl:Galvorio.Torrelio.Maps.Mcl",
					"com/galvorio/torrelio/maps/mcm:Galvorio.Torrelio.Maps.Mcm",
					"com/galvorio/torrelio/maps/mcn:Galvorio.Torrelio.Maps.Mcn",
					"com/galvorio/torrelio/maps/mco:Galvorio.Torrelio.Maps.Mco",
					"com/galvorio/torrelio/maps/mcp:Galvorio.Torrelio.Maps.Mcp",
					"com/galvorio/torrelio/maps/mcq:Galvorio.Torrelio.Maps.Mcq",
					"com/galvorio/torrelio/maps/mcr:Galvorio.Torrelio.Maps.Mcr",
					"com/galvorio/torrelio/maps/mcs:Galvorio.Torrelio.Maps.Mcs",
					"com/galvorio/torrelio/maps/Projection:Galvorio.Torrelio.Maps.Projection",
					"com/galvorio/torrelio/maps/StreetViewPanorama:Galvorio.Torrelio.Maps.StreetViewPanorama",
					"com/galvorio/torrelio/maps/StreetViewPanoramaFragment:Galvorio.Torrelio.Maps.StreetViewPanoramaFragment",
					"com/galvorio/torrelio/maps/StreetViewPanoramaOptions:Galvorio.Torrelio.Maps.StreetViewPanoramaOptions",
					"com/galvorio/torrelio/maps/StreetViewPanoramaView:Galvorio.Torrelio.Maps.StreetViewPanoramaView",
					"com/galvorio/torrelio/maps/SupportMapFragment:Galvorio.Torrelio.Maps.SupportMapFragment",
					"com/galvorio/torrelio/maps/SupportStreetViewPanoramaFragment:Galvorio.Torrelio.Maps.SupportStreetViewPanoramaFragment",
					"com/galvorio/torrelio/maps/TextureMapFragment:Galvorio.Torrelio.Maps.TextureMapFragment",
					"com/galvorio/torrelio/maps/TextureMapView:Galvorio.Torrelio.Maps.TextureMapView",
					"com/galvorio/torrelio/maps/TextureSupportMapFragment:Galvorio.Torrelio.Maps.TextureSupportMapFragment",
					"com/galvorio/torrelio/maps/UiSettings:Galvorio.Torrelio.Maps.UiSettings",
				};
			// A Java name from another package, or a class in this package that is not listed
			// above, gets null back from Lookup.
			return Lookup (package_com_galvorio_torrelio_maps_mappings, klass);
		}

		/// <summary>
		/// Converter for com/galvorio/torrelio/maps/common/util. Its table has two entries.
		/// </summary>
		static Type lookup_com_galvorio_torrelio_maps_common_util_package (string klass)
		{
			// Built on the first call and cached in its field, like every other package table
			// here.
			if (package_com_galvorio_torrelio_maps_common_util_mappings == null)
				package_com_galvorio_torrelio_maps_common_util_mappings = new string [] {
					"com/galvorio/torrelio/maps/common/util/DistanceCalculator:Galvorio.Torrelio.Maps.Common.Util.DistanceCalculator",
					"com/galvorio/torrelio/maps/common/util/VersionUtil:Galvorio.Torrelio.Maps.Common.Util.VersionUtil",
				};
			// Returns null for any name other than the two listed.
			return Lookup (package_com_galvorio_torrelio_maps_common_util_mappings, klass);
		}

		/// <summary>
		/// Converter for com/galvorio/torrelio/maps/internal.
		/// </summary>
		static Type lookup_com_galvorio_torrelio_maps_internal_package (string klass)
		{
			// A one-entry table still goes through the same build-once step and the same Lookup
			// path as the larger tables.
			if (package_com_galvorio_torrelio_maps_internal_mappings == null)
				package_com_galvorio_torrelio_maps_internal_mappings = new string [] {
					"com/galvorio/torrelio/maps/internal/TorrelioUtil:Galvorio.Torrelio.Maps.Internal.TorrelioUtil",
				};
			// Only the single listed class can resolve; every other name yields null.
			return Lookup (package_com_galvorio_torrelio_maps_internal_mappings, klass);
		}

		/// <summary>
		/// Converter for com/galvorio/torrelio/maps/model/animation. Its entries all live in the
		/// Galvorio.Torrelio.Maps.Model.Animation namespace.
		/// </summary>
		static Type lookup_com_galvorio_torrelio_maps_model_animation_package (string klass)
		{
			// Built once and cached in its field; a later request for any animation class reuses
			// the same array.
			if (package_com_galvorio_torrelio_maps_model_animation_mappings == null)
				package_com_galvorio_torrelio_maps_model_animation_mappings = new string [] {
					"com/galvorio/torrelio/maps/model/animation/AlphaAnimation:Galvorio.Torrelio.Maps.Model.Animation.AlphaAnimation",
					"com/galvorio/torrelio/maps/model/animation/Animation:Galvorio.Torrelio.Maps.Model.Animation.Animation",
					"com/galvorio/torrelio/maps/model/animation/AnimationSet:Galvorio.Torrelio.Maps.Model.Animation.AnimationSet",
					"com/galvorio/torrelio/maps/model/animation/RotateAnimation:Galvorio.Torrelio.Maps.Model.Animation.RotateAnimation",
					"com/galvorio/torrelio/maps/model/animation/ScaleAnimation:Galvorio.Torrelio.Maps.Model.Animation.ScaleAnimation",
					"com/galvorio/torrelio/maps/model/animation/TranslateAnimation:Galvorio.Torrelio.Maps.Model.Animation.TranslateAnimation",
				};
			// Resolves a listed animation class to its managed type, or returns null when the name
			// is not in the table or the managed name cannot be found.
			return Lookup (package_com_galvorio_torrelio_maps_model_animation_mappings, klass);
		}

		/// <summary>
		/// Converter for com/galvorio/torrelio/maps/model. The model/animation package has its own
		/// converter, so names under model/animation are looked up in that table and not in this
		/// one.
		/// </summary>
		static Type lookup_com_galvorio_torrelio_maps_model_package (string klass)
		{
			// Each nested Java class has its own entry; for example
			// "com/galvorio/torrelio/maps/model/CameraUpdateParam$ZoomTo" maps to
			// "Galvorio.Torrelio.Maps.Model.CameraUpdateParam/ZoomTo", separate from the entry for
			// CameraUpdateParam itself, which is the parameter type that CameraUpdate takes and
			// returns.
			if (package_com_galvorio_torrelio_maps_model_mappings == null)
				package_com_galvorio_torrelio_maps_model_mappings = new string [] {
					"com/galvorio/torrelio/maps/model/BitmapDescriptor:Galvorio.Torrelio.Maps.Model.BitmapDescriptor",
					"com/galvorio/torrelio/maps/model/BitmapDescriptorFactory:Galvorio.Torrelio.Maps.Model.BitmapDescriptorFactory",
					"com/galvorio/torrelio/maps/model/ButtCap:Galvorio.Torrelio.Maps.Model.ButtCap",
					"com/galvorio/torrelio/maps/model/CameraPosition:Galvorio.Torrelio.Maps.Model.CameraPosition",
					"com/galvorio/torrelio/maps/model/CameraPosition$Builder:Galvorio.Torrelio.Maps.Model.CameraPosition/Builder",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam:Galvorio.Torrelio.Maps.Model.CameraUpdateParam",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam$NewLatLngBounds:Galvorio.Torrelio.Maps.Model.CameraUpdateParam/NewLatLngBounds",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam$NewLatLngBoundsWidthHeight:Galvorio.Torrelio.Maps.Model.CameraUpdateParam/NewLatLngBoundsWidthHeight",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam$NewLatLngZoom:Galvorio.Torrelio.Maps.Model.CameraUpdateParam/NewLatLngZoom",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam$ScrollBy:Galvorio.Torrelio.Maps.Model.CameraUpdateParam/ScrollBy",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam$ZoomBy:Galvorio.Torrelio.Maps.Model.CameraUpdateParam/ZoomBy",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam$ZoomByWithFocus:Galvorio.Torrelio.Maps.Model.CameraUpdateParam/ZoomByWithFocus",
					"com/galvorio/torrelio/maps/model/CameraUpdateParam$ZoomTo:Galvorio.Torrelio.Maps.Model.CameraUpdateParam/ZoomTo",
					"com/galvorio/torrelio/maps/model/Cap:Galvorio.Torrelio.Maps.Model.Cap",
					"com/galvorio/torrelio/maps/model/Circle:Galvorio.Torrelio.Maps.Model.Circle",
					"com/galvorio/torrelio/maps/model/CircleOptions:Galvorio.Torrelio.Maps.Model.CircleOptions",
					"com/galvorio/torrelio/maps/model/CustomCap:Galvorio.Torrelio.Maps.Model.CustomCap",
					"com/galvorio/torrelio/maps/model/Dash:Galvorio.Torrelio.Maps.Model.Dash",
					"com/galvorio/torrelio/maps/model/Dot:Galvorio.Torrelio.Maps.Model.Dot",
					"com/galvorio/torrelio/maps/model/Gap:Galvorio.Torrelio.Maps.Model.Gap",
					"com/galvorio/torrelio/maps/model/GroundOverlay:Galvorio.Torrelio.Maps.Model.GroundOverlay",
					"com/galvorio/torrelio/maps/model/GroundOverlayOptions:Galvorio.Torrelio.Maps.Model.GroundOverlayOptions",
					"com/galvorio/torrelio/maps/model/IndoorBuilding:Galvorio.Torrelio.Maps.Model.IndoorBuilding",
					"com/galvorio/torrelio/maps/model/IndoorLevel:Galvorio.Torrelio.Maps.Model.IndoorLevel",
					"com/galvorio/torrelio/maps/model/JointType:Galvorio.Torrelio.Maps.Model.JointType",
					"com/galvorio/torrelio/maps/model/LatLng:Galvorio.Torrelio.Maps.Model.LatLng",
					"com/galvorio/torrelio/maps/model/LatLngBounds:Galvorio.Torrelio.Maps.Model.LatLngBounds",
					"com/galvorio/torrelio/maps/model/LatLngBounds$Builder:Galvorio.Torrelio.Maps.Model.LatLngBounds/Builder",
					"com/galvorio/torrelio/maps/model/MapStyleOptions:Galvorio.Torrelio.Maps.Model.MapStyleOptions",
					"com/galvorio/torrelio/maps/model/Marker:Galvorio.Torrelio.Maps.Model.Marker",
					"com/galvorio/torrelio/maps/model/MarkerOptions:Galvorio.Torrelio.Maps.Model.MarkerOptions",
					"com/galvorio/torrelio/maps/model/PatternItem:Galvorio.Torrelio.Maps.Model.PatternItem",
					"com/galvorio/torrelio/maps/model/PointOfInterest:Galvorio.Torrelio.Maps.Model.PointOfInterest",
					"com/galvorio/torrelio/maps/model/Polygon:Galvorio.Torrelio.Maps.Model.Polygon",
					"com/galvorio/torrelio/maps/model/PolygonOptions:Galvorio.Torrelio.Maps.Model.PolygonOptions",
					"com/galvorio/torrelio/maps/model/Polyline:Galvorio.Torrelio.Maps.Model.Polyline",
					"com/galvorio/torrelio/maps/model/PolylineOptions:Galvorio.Torrelio.Maps.Model.PolylineOptions",
					"com/galvorio/torrelio/maps/model/RoundCap:Galvorio.Torrelio.Maps.Model.RoundCap",
					"com/galvorio/torrelio/maps/model/RuntimeRemoteException:Galvorio.Torrelio.Maps.Model.RuntimeRemoteException",
					"com/galvorio/torrelio/maps/model/SquareCap:Galvorio.Torrelio.Maps.Model.SquareCap",
					"com/galvorio/torrelio/maps/model/StreetViewPanoramaCamera:Galvorio.Torrelio.Maps.Model.StreetViewPanoramaCamera",
					"com/galvorio/torrelio/maps/model/StreetViewPanoramaCamera$Builder:Galvorio.Torrelio.Maps.Model.StreetViewPanoramaCamera/Builder",
					"com/galvorio/torrelio/maps/model/StreetViewPanoramaLink:Galvorio.Torrelio.Maps.Model.StreetViewPanoramaLink",
					"com/galvorio/torrelio/maps/model/StreetViewPanoramaLocation:Galvorio.Torrelio.Maps.Model.StreetViewPanoramaLocation",
					"com/galvorio/torrelio/maps/model/StreetViewPanoramaOrientation:Galvorio.Torrelio.Maps.Model.StreetViewPanoramaOrientation",
					"com/galvorio/torrelio/maps/model/StreetViewPanoramaOrientation$Builder:Galvorio.Torrelio.Maps.Model.StreetViewPanoramaOrientation/Builder",
					"com/galvorio/torrelio/maps/model/StreetViewSource:Galvorio.Torrelio.Maps.Model.StreetViewSource",
					"com/galvorio/torrelio/maps/model/Tile:Galvorio.Torrelio.Maps.Model.Tile",
					"com/galvorio/torrelio/maps/model/TileOverlay:Galvorio.Torrelio.Maps.Model.TileOverlay",
					"com/galvorio/torrelio/maps/model/TileOverlayOptions:Galvorio.Torrelio.Maps.Model.TileOverlayOptions",
					"com/galvorio/torrelio/maps/model/UrlTileProvider:Galvorio.Torrelio.Maps.Model.UrlTileProvider",
					"com/galvorio/torrelio/maps/model/VisibleRegion:Galvorio.Torrelio.Maps.Model.VisibleRegion",
				};
			// Returns null for any name that is not in this table.
			return Lookup (package_com_galvorio_torrelio_maps_model_mappings, klass);
		}
	}
}
