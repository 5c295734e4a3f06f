/*
 * Serialises a shape object into protocol buffer fields on a ProtoWriter, one field after another
 * in ascending field-number order. Each scalar is read into a local, compared with its default
 * and, if it differs, written as a field header followed by the value. Lists are written as one
 * record per element with no packing. Keyframes are nested messages, each bracketed by
 * StartSubItem and EndSubItem around a call to the keyframe writer overload. Enums go through
 * explicit switches that fix each member's wire number and throw on any unnamed value; the caller
 * supplies dest, which this code neither flushes nor closes.
 */
using System;
using ProtoBuf.Meta;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;

public sealed partial class DataModelSerializer : TypeModel
{

    /// <summary>
    /// Writes the shape as fields 1 to 40. A field holding its default (null, false, 0, None,
    /// Vertical) is left out, so a reader falls back to that default. Field numbers and wire
    /// types must stay fixed, or data already saved will read back wrong.
    /// </summary>
    private static void Write(global::DataModel.DataModelShapeBase obj, ProtoWriter dest)
    {
        // Compares the exact runtime type, so an instance of any class derived from the shape base
        // throws here before anything reaches dest, even if the subclass adds no fields.
        if ((object)obj.GetType() != (object)typeof(global::DataModel.DataModelShapeBase)) TypeModel.ThrowUnexpectedSubtype(typeof(global::DataModel.DataModelShapeBase), obj.GetType());
        // A null list and an empty list both produce no bytes for field 1, so a reader cannot tell
        // them apart. Each keyframe becomes its own field-1 record rather than a packed block, and
        // records appear in list order.
        List<global::DataModel.DataKeyframe> keyframeValue = obj.keyframes;
        if (keyframeValue != null)
        {
            // The using block disposes the enumerator; if the list is changed while this loop
            // runs, List enumeration throws on the next MoveNext.
            using (List<global::DataModel.DataKeyframe>.Enumerator en = keyframeValue.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    global::DataModel.DataKeyframe oneKeyframeValue = en.Current;
                    // The length-delimited header must come before StartSubItem, because the
                    // sub-item that follows is the body of this field-1 record.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // The returned token must be passed to EndSubItem once the nested fields are
                    // written; the pair brackets the keyframe so the writer can record its length.
                    // Anything written between the two calls lands inside the keyframe, not the
                    // shape.
                    SubItemToken oneKeyframeToken = ProtoWriter.StartSubItem(oneKeyframeValue, dest);
                    // Resolves by overload to the writer for a single keyframe, which emits that
                    // keyframe's own fields into the open sub-item.
                    global::DataModelSerializer.Write(oneKeyframeValue, dest);
                    ProtoWriter.EndSubItem(oneKeyframeToken, dest);
                }
            }
        }
        string meshUIDValue = obj.meshUID;
        // Only null is skipped. An empty string still gets a field-2 header and a zero length, so
        // null and empty come back as different values.
        if (meshUIDValue != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(meshUIDValue, dest);
        }

        string textureUIDValue = obj.textureUID;
        if (textureUIDValue != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(textureUIDValue, dest);
        }

        // Booleans are written only when true, as a header plus one varint byte of 1; false costs
        // nothing on the wire.
        bool isTextValue = obj.isText;
        if (isTextValue)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isTextValue, dest);
        }

        string textValue = obj.text;
        if (textValue != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(textValue, dest);
        }

        string fontNameValue = obj.fontName;
        if (fontNameValue != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(fontNameValue, dest);
        }

        global::DataModel.GradientType baseGradientValue = obj.baseGradient;
        // None is the default and is never written. An absent field 7 reads back as None.
        if (baseGradientValue != global::DataModel.GradientType.None)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            // Each member maps to a literal number, so the wire values are set by this switch and
            // not by the enum's declared values. Example: Radial writes tag byte 0x38 (field 7
            // shifted left three, wire type 0) then 0x02. A new enum member needs its own case
            // here, or it throws.
            switch (baseGradientValue)
            {
                case global::DataModel.GradientType.None: ProtoWriter.WriteInt32((int)0, dest); break;
                case global::DataModel.GradientType.Linear: ProtoWriter.WriteInt32((int)1, dest); break;
                case global::DataModel.GradientType.Radial: ProtoWriter.WriteInt32((int)2, dest); break;
                // Any cast integer outside None, Linear and Radial throws here instead of being
                // stored.
                default: ProtoWriter.ThrowEnumException(dest, baseGradientValue); break;
            }
        }

        global::DataModel.GradientType textureGradientValue = obj.textureGradient;
        // Same scheme as field 7 but under field 8, so the base and texture gradients are stored
        // independently.
        if (textureGradientValue != global::DataModel.GradientType.None)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            switch (textureGradientValue)
            {
                case global::DataModel.GradientType.None: ProtoWriter.WriteInt32((int)0, dest); break;
                case global::DataModel.GradientType.Linear: ProtoWriter.WriteInt32((int)1, dest); break;
                case global::DataModel.GradientType.Radial: ProtoWriter.WriteInt32((int)2, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, textureGradientValue); break;
            }
        }

        bool isVideoValue = obj.isVideo;
        if (isVideoValue)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isVideoValue, dest);
        }

        string groupUIDValue = obj.groupUID;
        if (groupUIDValue != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            ProtoWriter.WriteString(groupUIDValue, dest);
        }

        // Zero is skipped. A negative id is written as a ten-byte varint, because int32 values are
        // sign-extended to 64 bits before varint encoding.
        int groupCreatorIDValue = obj.groupCreatorID;
        if (groupCreatorIDValue != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteInt32(groupCreatorIDValue, dest);
        }

        global::DataModel.GradientOrientation baseGradientOrientationValue = obj.baseGradientOrientation;
        // Vertical is the default and is skipped. Only Horizontal or an unknown value gets this
        // far, and an unknown value throws.
        if (baseGradientOrientationValue != global::DataModel.GradientOrientation.Vertical)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            switch (baseGradientOrientationValue)
            {
                case global::DataModel.GradientOrientation.Vertical: ProtoWriter.WriteInt32((int)0, dest); break;
                case global::DataModel.GradientOrientation.Horizontal: ProtoWriter.WriteInt32((int)1, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, baseGradientOrientationValue); break;
            }
        }

        global::DataModel.GradientOrientation textureGradientOrientationValue = obj.textureGradientOrientation;
        // Same rule as field 12, written under field 13 for the texture orientation.
        if (textureGradientOrientationValue != global::DataModel.GradientOrientation.Vertical)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
            switch (textureGradientOrientationValue)
            {
                case global::DataModel.GradientOrientation.Vertical: ProtoWriter.WriteInt32((int)0, dest); break;
                case global::DataModel.GradientOrientation.Horizontal: ProtoWriter.WriteInt32((int)1, dest); break;
                default: ProtoWriter.ThrowEnumException(dest, textureGradientOrientationValue); break;
            }
        }

        // Unlike the single gradient fields, None elements in this list are written. A list of
        // None then Bend stores 0 then 3 and keeps both entries. An unnamed value throws partway
        // through, after the earlier elements have already gone to dest.
        List<global::DataModel.ModifierType> modifiersValue = obj.modifiers;
        if (modifiersValue != null)
        {
            using (List<global::DataModel.ModifierType>.Enumerator en = modifiersValue.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    global::DataModel.ModifierType oneModifiersValue = en.Current;
                    ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                    switch (oneModifiersValue)
                    {
                        case global::DataModel.ModifierType.None: ProtoWriter.WriteInt32((int)0, dest); break;
                        case global::DataModel.ModifierType.Intersect: ProtoWriter.WriteInt32((int)1, dest); break;
                        case global::DataModel.ModifierType.Subtract: ProtoWriter.WriteInt32((int)2, dest); break;
                        case global::DataModel.ModifierType.Bend: ProtoWriter.WriteInt32((int)3, dest); break;
                        case global::DataModel.ModifierType.Stretch: ProtoWriter.WriteInt32((int)4, dest); break;
                        case global::DataModel.ModifierType.Twist: ProtoWriter.WriteInt32((int)5, dest); break;
                        case global::DataModel.ModifierType.Spherify: ProtoWriter.WriteInt32((int)6, dest); break;
                        case global::DataModel.ModifierType.Melt: ProtoWriter.WriteInt32((int)7, dest); break;
                        case global::DataModel.ModifierType.SubtractOthers: ProtoWriter.WriteInt32((int)8, dest); break;
                        default: ProtoWriter.ThrowEnumException(dest, oneModifiersValue); break;
                    }
                }
            }
        }

        bool isSnappingValue = obj.isSnapping;
        if (isSnappingValue)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isSnappingValue, dest);
        }

        bool isIgnoringBooleanValue = obj.isIgnoringBoolean;
        if (isIgnoringBooleanValue)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isIgnoringBooleanValue, dest);
        }

        int shapeIDValue = obj.shapeID;
        // shapeID and parentShapeID are stored even at 0, since an absent field reads back as the
        // initialiser's -1. The id fields further below skip 0.
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
        // Field numbers from 16 upwards need a two-byte tag. Field 17 with wire type 0 is 136,
        // encoded as 0x88 0x01, and a shapeID of -1 then takes ten value bytes.
        ProtoWriter.WriteInt32(shapeIDValue, dest);

        int parentShapeIDValue = obj.parentShapeID;
        // Written unconditionally like field 17, so a parent id of 0 is kept on the wire instead
        // of being left to the absent-field default.
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
        ProtoWriter.WriteInt32(parentShapeIDValue, dest);

        List<string> visibilityFlagsValue = obj.visibilityFlags;
        if (visibilityFlagsValue != null)
        {
            // Each flag gets its own field-19 record in list order, and duplicates are kept as
            // separate records.
            using (List<string>.Enumerator en = visibilityFlagsValue.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    string oneVisibilityFlagsValue = en.Current;
                    ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
                    ProtoWriter.WriteString(oneVisibilityFlagsValue, dest);
                }
            }
        }

        bool isFlippedValue = obj.isFlipped;
        if (isFlippedValue)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isFlippedValue, dest);
        }

        float gearRadiusValue = obj.gearRadius;
        // The check uses float equality. Negative zero equals 0, so it is dropped and reads back
        // as positive zero, while NaN never equals 0 and is written. Fixed32 stores the value's
        // four IEEE bytes, so any nonzero float costs a two-byte tag plus four bytes.
        if (gearRadiusValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(gearRadiusValue, dest);
        }

        float gearThicknessValue = obj.gearThickness;
        if (gearThicknessValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(gearThicknessValue, dest);
        }

        // An int field, so a count of 0 is dropped under the zero rule, while the gear dimensions
        // around it are floats under the float rule above.
        int toothCountValue = obj.toothCount;
        if (toothCountValue != 0)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, dest);
            ProtoWriter.WriteInt32(toothCountValue, dest);
        }

        float toothLengthValue = obj.toothLength;
        if (toothLengthValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(toothLengthValue, dest);
        }

        float toothWidthValue = obj.toothWidth;
        if (toothWidthValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(toothWidthValue, dest);
        }

        float toothAngleOffsetValue = obj.toothAngleOffset;
        if (toothAngleOffsetValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(toothAngleOffsetValue, dest);
        }

        float toothValleySizeValue = obj.toothValleySize;
        if (toothValleySizeValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(toothValleySizeValue, dest);
        }

        float toothValleyAngleOffsetValue = obj.toothValleyAngleOffset;
        if (toothValleyAngleOffsetValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(toothValleyAngleOffsetValue, dest);
        }

        float toothSkewValue = obj.toothSkew;
        if (toothSkewValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(toothSkewValue, dest);
        }

        float twistAngleValue = obj.twistAngle;
        if (twistAngleValue != 0F)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.Fixed32, dest);
            ProtoWriter.WriteSingle(twistAngleValue, dest);
        }

        bool hasPowerValue = obj.hasPower;
        if (hasPowerValue)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(hasPowerValue, dest);
        }

        bool isJoinedValue = obj.isJoined;
        if (isJoinedValue)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isJoinedValue, dest);
        }

        int joinedGearIDValue = obj.joinedGearID;
        // Because 0 is the skip value, a joined gear id of 0 or a pin index of 0 leaves no field,
        // the same as an unset value. The isJoined flag in field 32 is written separately and only
        // when true.
        if (joinedGearIDValue != 0)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, dest);
            ProtoWriter.WriteInt32(joinedGearIDValue, dest);
        }

        int joinedPinIndexValue = obj.joinedPinIndex;
        if (joinedPinIndexValue != 0)
        {
            ProtoWriter.WriteFieldHeader(34, WireType.Variant, dest);
            ProtoWriter.WriteInt32(joinedPinIndexValue, dest);
        }

        int groupIDValue = obj.groupID;
        // Like the joined ids, a group id of 0 is not stored. The string groupUID in field 10 and
        // the flag in field 36 are written on their own terms.
        if (groupIDValue != 0)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.Variant, dest);
            ProtoWriter.WriteInt32(groupIDValue, dest);
        }

        bool isGroupKingValue = obj.isGroupKing;
        if (isGroupKingValue)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isGroupKingValue, dest);
        }

        bool isFlippedYValue = obj.isFlippedY;
        if (isFlippedYValue)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isFlippedYValue, dest);
        }

        // Completes the three flip flags: field 20 holds the first, and 37 and 38 hold these two,
        // each present only when true.
        bool isFlippedZValue = obj.isFlippedZ;
        if (isFlippedZValue)
        {
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isFlippedZValue, dest);
        }

        bool wasMergedByBooleanValue = obj.wasMergedByBoolean;
        if (wasMergedByBooleanValue)
        {
            ProtoWriter.WriteFieldHeader(39, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(wasMergedByBooleanValue, dest);
        }

        List<int> createdByShapesValue = obj.createdByShapes;
        // Null and empty both write nothing. Each id then gets its own two-byte tag, field 40
        // giving 320 or 0xC0 0x02, followed by its varint, so three ids cost six tag bytes rather
        // than one packed header.
        if (createdByShapesValue != null)
        {
            using (List<int>.Enumerator en = createdByShapesValue.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    int oneCreatedByShapesValue = en.Current;
                    ProtoWriter.WriteFieldHeader(40, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(oneCreatedByShapesValue, dest);
                }
            }
        }

    }
}
