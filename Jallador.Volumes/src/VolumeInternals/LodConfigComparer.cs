/*
 * Provides structural hashing and two equality tests for VolumeLodConfig, all over the same
 * fifteen fields. Configs that are equal under a comparer therefore hash alike whenever each
 * field's hash agrees with its equality. ObjectEquals takes any object plus a comparer, checks the
 * plain value fields first and hands the remaining adaptive fields to AdaptiveFieldsEqual.
 * StructurallyEquals takes a typed config, uses F#'s equivalence-relation equality without a
 * comparer and hands most adaptive fields to AdaptiveFieldsReferenceEqual. Every chain uses && and
 * stops at the first differing field.
 */
using System.Collections;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using FSharp.Data.Adaptive;
using Jallador.Base;
using Jallador.Volumes;

namespace VolumeInternals
{
    internal static class LodConfigComparer
    {
        #region Equals and GetHashCode implementation
        /// <summary>
        /// Folds the fields from clipPlane back to eo. Each step adds the field hash and the previous
        /// value shifted left 6 and right 2 to the same constant, so reordering steps changes every
        /// hash. The sums wrap silently in the default unchecked context. With num at 0, the first
        /// step yields just the constant plus the hash of clipPlane.
        /// </summary>
        internal static int ComputeHash(IEqualityComparer comp, VolumeLodConfig @this)
        {
            int num = 0;
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<Plane3d>>(comp, @this.clipPlane) + (num << 6) + (num >> 2));
            // Worked step: if num were 5, the shifts add 320 and 1, giving the constant plus the
            // field hash plus 321. The right shift is arithmetic, so a negative num stays
            // negative; for example, -8 >> 2 is -2.
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<double>>(comp, @this.fb) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<Sampling>>(comp, @this.sampling) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<bool>>(comp, @this.ez) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<bool>>(comp, @this.ey) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<Skipping>>(comp, @this.skipping) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<Lighting>>(comp, @this.lighting) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<bool>>(comp, @this.ev) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<double>>(comp, @this.eu) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<VolumeRenderMode>>(comp, @this.renderMode) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<double>>(comp, @this.es) + (num << 6) + (num >> 2));
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IAdaptiveValue<FSharpList<Coord>>>(comp, @this.transferFunction) + (num << 6) + (num >> 2));
            // eq supplies its own comparer-aware hash instead of going through the generic
            // intrinsic. Its result still feeds the same combining step.
            num = -1640531527 + @this.eq.GetHashCode(comp) + (num << 6) + (num >> 2);
            // ep and eo are plain doubles and are hashed directly, unlike the adaptive fields
            // above.
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, @this.ep) + (num << 6) + (num >> 2));
            // The last step is returned rather than assigned, which brings the total to fifteen
            // fields.
            return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, @this.eo) + (num << 6) + (num >> 2));
        }

        /// <summary>
        /// Compares ev through clipPlane under the caller's comparer, which lets ObjectEquals test the
        /// cheaper fields first.
        /// </summary>
        internal static bool AdaptiveFieldsEqual(VolumeLodConfig @this, VolumeLodConfig that, IEqualityComparer comp)
        {
            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<bool>>(comp, @this.ev, that.ev) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<Lighting>>(comp, @this.lighting, that.lighting) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<Skipping>>(comp, @this.skipping, that.skipping) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<bool>>(comp, @this.ey, that.ey) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<bool>>(comp, @this.ez, that.ez) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<Sampling>>(comp, @this.sampling, that.sampling) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<double>>(comp, @this.fb, that.fb) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<Plane3d>>(comp, @this.clipPlane, that.clipPlane);
        }

        /// <summary>
        /// Returns false when obj is null or not a VolumeLodConfig, because as yields null in both
        /// cases. eo and ep are compared with ==, so a NaN in either makes a config unequal even to
        /// itself here.
        /// </summary>
        internal static bool ObjectEquals(VolumeLodConfig @this, object obj, IEqualityComparer comp)
        {
            VolumeLodConfig valueLod = obj as VolumeLodConfig;
            // The cheap scalar checks come first. AdaptiveFieldsEqual runs last, and only when the
            // first seven fields already match.
            return valueLod != null && @this.eo == valueLod.eo && @this.ep == valueLod.ep && @this.eq.Equals(valueLod.eq, comp) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<FSharpList<Coord>>>(comp, @this.transferFunction, valueLod.transferFunction) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<double>>(comp, @this.es, valueLod.es) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<VolumeRenderMode>>(comp, @this.renderMode, valueLod.renderMode) && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IAdaptiveValue<double>>(comp, @this.eu, valueLod.eu) && LodConfigComparer.AdaptiveFieldsEqual(@this, valueLod, comp);
        }

        /// <summary>
        /// Does no null check of its own; it expects StructurallyEquals to have rejected a null obj
        /// before calling it. Compares renderMode through clipPlane using equivalence-relation
        /// equality with no external comparer.
        /// </summary>
        internal static bool AdaptiveFieldsReferenceEqual(VolumeLodConfig @this, VolumeLodConfig obj)
        {
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<VolumeRenderMode>>(@this.renderMode, obj.renderMode) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<double>>(@this.eu, obj.eu) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<bool>>(@this.ev, obj.ev) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<Lighting>>(@this.lighting, obj.lighting) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<Skipping>>(@this.skipping, obj.skipping) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<bool>>(@this.ey, obj.ey) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<bool>>(@this.ez, obj.ez) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<Sampling>>(@this.sampling, obj.sampling) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<double>>(@this.fb, obj.fb) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<Plane3d>>(@this.clipPlane, obj.clipPlane);
        }

        internal static bool StructurallyEquals(VolumeLodConfig @this, VolumeLodConfig obj)
        {
            return obj != null && @this.eo.Equals(obj.eo) && @this.ep.Equals(obj.ep) && @this.eq.Bytes == obj.eq.Bytes && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<FSharpList<Coord>>>(@this.transferFunction, obj.transferFunction) && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IAdaptiveValue<double>>(@this.es, obj.es) && LodConfigComparer.AdaptiveFieldsReferenceEqual(@this, obj);
        }
        #endregion
    }
}
