/*
 * Declares the protobuf-net contracts for shapes and their animation: small vector, matrix and
 * color types, the shape record, its keyframes and the lists that carry shapes and undo history. A
 * DataModelShapeBase holds per-shape settings plus a list of DataKeyframe entries, each with
 * transform, color, texture and material values and two matrices. DataModelShapeBaseList bundles
 * shapes with DataModelUndoHistory entries, each listing DataModelUndoRedoState records. The copy
 * constructors of SerializableMatrix, SerializableColor and DataKeyframe build new objects instead
 * of sharing references, so a keyframe can be duplicated and then edited without changing its
 * source.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataModel
{
    #region Utilitary Structs
    /// <summary>
    /// Declared as a class, not a struct, so a field of this type can be null and assigning it
    /// shares one instance between owners.
    /// </summary>
    [ProtoContract]
    public class SerializableVector2 
    {
        [ProtoMember(1)] public float x;
        [ProtoMember(2)] public float y;

        /// <summary>
        /// Sets both components to 0, the same values float fields hold without it.
        /// </summary>
        public SerializableVector2()
        {
            x = 0;
            y = 0;
        }

        public SerializableVector2(float ix, float iy)
        {
            x = ix;
            y = iy;
        }
    }

    /// <summary>
    /// Same form as SerializableVector2, with z as tag 3.
    /// </summary>
    [ProtoContract]
    public class SerializableVector3
    {
        /// <summary>
        /// With no constructor declared, only the implicit parameterless one exists, and all three
        /// components start at 0.
        /// </summary>
        [ProtoMember(1)] public float x;
        [ProtoMember(2)] public float y;
        [ProtoMember(3)] public float z;
    }
    
    /// <summary>
    /// Sixteen floats at tags 1 to 16 in the order m00, m01 to m33; only the four diagonal entries
    /// at tags 1, 6, 11 and 16 are IsRequired.
    /// </summary>
    [ProtoContract]
    public class SerializableMatrix
    {
        [ProtoMember(1, IsRequired = true)] public float m00;
        [ProtoMember(2)] public float m01;
        [ProtoMember(3)] public float m02;
        [ProtoMember(4)] public float m03;
        [ProtoMember(5)] public float m10;
        [ProtoMember(6, IsRequired = true)] public float m11;
        [ProtoMember(7)] public float m12;
        [ProtoMember(8)] public float m13;
        [ProtoMember(9)] public float m20;
        [ProtoMember(10)] public float m21;
        [ProtoMember(11, IsRequired = true)] public float m22;
        [ProtoMember(12)] public float m23;
        [ProtoMember(13)] public float m30;
        [ProtoMember(14)] public float m31;
        [ProtoMember(15)] public float m32;
        [ProtoMember(16, IsRequired = true)] public float m33;

        /// <summary>
        /// Starts as the identity so a matrix absent from saved data, or a newly created keyframe,
        /// leaves a transform unchanged rather than collapsing it to zero. The diagonal is saved even
        /// at 0, so a rotation or zero scale is not read back as this 1.
        /// </summary>
        public SerializableMatrix()
        {
            m00 = 1; m01 = 0; m02 = 0; m03 = 0;
            m10 = 0; m11 = 1; m12 = 0; m13 = 0;
            m20 = 0; m21 = 0; m22 = 1; m23 = 0;
            m30 = 0; m31 = 0; m32 = 0; m33 = 1;
        }

        /// <summary>
        /// Takes the entries in the same order as the tags, so the identity is (1,0,0,0, 0,1,0,0,
        /// 0,0,1,0, 0,0,0,1).
        /// </summary>
        public SerializableMatrix(float i00, float i01, float i02, float i03,
                                  float i10, float i11, float i12, float i13,
                                  float i20, float i21, float i22, float i23,
                                  float i30, float i31, float i32, float i33)
        {
            m00 = i00; m01 = i01; m02 = i02; m03 = i03;
            m10 = i10; m11 = i11; m12 = i12; m13 = i13;
            m20 = i20; m21 = i21; m22 = i22; m23 = i23;
            m30 = i30; m31 = i31; m32 = i32; m33 = i33;
        }

        /// <summary>
        /// Copies all sixteen entries into a new object, so later edits to either matrix do not
        /// show in the other; other must be non-null.
        /// </summary>
        public SerializableMatrix(SerializableMatrix other)
        {
            this.m00 = other.m00;
            this.m01 = other.m01;
            this.m02 = other.m02;
            this.m03 = other.m03;
            this.m10 = other.m10;
            this.m11 = other.m11;
            this.m12 = other.m12;
            this.m13 = other.m13;
            this.m20 = other.m20;
            this.m21 = other.m21;
            this.m22 = other.m22;
            this.m23 = other.m23;
            this.m30 = other.m30;
            this.m31 = other.m31;
            this.m32 = other.m32;
            this.m33 = other.m33;
        }
    }

    /// <summary>
    /// Each channel is a byte from 0 to 255.
    /// </summary>
    [ProtoContract]
    public class SerializableColor
    {
        [ProtoMember(1)] public byte r;
        [ProtoMember(2)] public byte g;
        [ProtoMember(3)] public byte b;
        [ProtoMember(4)] public byte a;

        /// <summary>
        /// Leaves all four channels at 0, so a color made here is black with alpha 0.
        /// </summary>
        public SerializableColor() {
        }

        public SerializableColor(byte red, byte green, byte blue, byte alpha)
        {
            r = red;
            g = green;
            b = blue;
            a = alpha;
        }
        /// <summary>
        /// Copies the four channels into a new object; other must be non-null, and DataKeyframe's
        /// copy constructor relies on this for each of its colors.
        /// </summary>
        public SerializableColor(SerializableColor other)
        {
            this.r = other.r;
            this.g = other.g;
            this.b = other.b;
            this.a = other.a;
        }
    }
    #endregion

    /// <summary>
    /// Basic DataModel for shapes
    /// Subclasses provide actual useful data
    /// </summary>
    [ProtoContract]
    public class DataModelShapeBase
    {
        /// <summary>
        /// No initializer, so the list is null on a new shape until assigned or read.
        /// </summary>
        [ProtoMember(1)] public List<DataKeyframe> keyframes;
        /// <summary>
        /// The three UID strings start empty rather than null.
        /// </summary>
        [ProtoMember(2)] public string meshUID = "";
        [ProtoMember(3)] public string textureUID = "";
        [ProtoMember(4)] public bool isText; 
        [ProtoMember(5)] public string text;
        [ProtoMember(6)] public string fontName; 
        [ProtoMember(7)] public GradientType baseGradient;
        [ProtoMember(8)] public GradientType textureGradient;
        [ProtoMember(9)] public bool isVideo;
        [ProtoMember(10)]public string groupUID = "";
        [ProtoMember(11)]public int groupCreatorID;
        [ProtoMember(12)]public GradientOrientation baseGradientOrientation;
        [ProtoMember(13)]public GradientOrientation textureGradientOrientation;
        [ProtoMember(14)]public List<ModifierType> modifiers;
        [ProtoMember(15)]public bool isSnapping = false;
        [ProtoMember(16)]public bool isIgnoringBoolean;
        /// <summary>
        /// -1 marks a shape with no ID, and for the parent field, no parent; code that reads these
        /// must treat -1 as none rather than as an index. Both are saved even at 0, so an ID of 0 is
        /// not read back as -1.
        /// </summary>
        [ProtoMember(17, IsRequired = true)]public int shapeID = -1;
        [ProtoMember(18, IsRequired = true)]public int parentShapeID = -1;
        [ProtoMember(19)]public List<string> visibilityFlags;
        [ProtoMember(20)]public bool isFlipped;

        // Gear stuff
        [ProtoMember(21)]public float gearRadius;
        [ProtoMember(22)]public float gearThickness;
        /// <summary>
        /// The only integer among the gear settings; the others are floats.
        /// </summary>
        [ProtoMember(23)]public int toothCount;
        [ProtoMember(24)]public float toothLength;
        [ProtoMember(25)]public float toothWidth;
        [ProtoMember(26)]public float toothAngleOffset;
        [ProtoMember(27)]public float toothValleySize;
        [ProtoMember(28)]public float toothValleyAngleOffset;
        [ProtoMember(29)]public float toothSkew;
        [ProtoMember(30)]public float twistAngle;
        [ProtoMember(31)]public bool hasPower;

        //joined stuff
        [ProtoMember(32)]public bool isJoined;
        [ProtoMember(33)]public int joinedGearID;
        [ProtoMember(34)]public int joinedPinIndex;

        // Multi-selection stuff
        [ProtoMember(35)]public int groupID;
        [ProtoMember(36)]public bool isGroupKing = false;
        [ProtoMember(37)]public bool isFlippedY;
        [ProtoMember(38)]public bool isFlippedZ;
        [ProtoMember(39)]public bool wasMergedByBoolean;
        /// <summary>
        /// No initializer, so this list and the other lists in this class stay null until assigned
        /// or read.
        /// </summary>
        [ProtoMember(40)]public List<int> createdByShapes;
    }

    /// <summary>
    /// Undo/Redo data
    /// </summary>
    [ProtoContract]
    public class DataModelUndoHistory
    {
        /// <summary>
        /// Starts as an empty list, so states can be added to a new history entry without a null
        /// check.
        /// </summary>
        [ProtoMember(1)] public List<DataModelUndoRedoState> serializedShapes = new List<DataModelUndoRedoState>();
        [ProtoMember(2)] public UndoRedoType actionType;
        [ProtoMember(3)] public DateTime modificationDate;
        [ProtoMember(4)] public string parentUID;
    }

    /// <summary>
    /// State of a Shape during Redo/Undo
    /// </summary>
    [ProtoContract]
    public class DataModelUndoRedoState
    {
        /// <summary>
        /// Tags here start at 2 and shapeID takes 7; declaration order does not affect the layout,
        /// only the numbers do.
        /// </summary>
        [ProtoMember(7)] public int shapeID;
        [ProtoMember(2)] public SerializableVector3 _pos;
        [ProtoMember(3)] public SerializableVector3 _rot;
        [ProtoMember(4)] public SerializableVector3 _scale;
        [ProtoMember(5)] public float zValue;
        /// <summary>
        /// Held as raw bytes; this class does not define or check their format.
        /// </summary>
        [ProtoMember(6)] public byte[] bufferDataModelShape;
    }


    /// <summary>
    /// Copy and Paste Buffer
    /// </summary>
    [ProtoContract]
    public class DataModelShapeBaseList
    {
        /// <summary>
        /// Both lists start empty, so a new instance can be filled without null checks.
        /// </summary>
        [ProtoMember(1)] public List<DataModelShapeBase> serializedShapes = new List<DataModelShapeBase>();
        [ProtoMember(2)] public List<DataModelUndoHistory> undoHistory = new List<DataModelUndoHistory>();
    }

    /// <summary>
    /// A keyframe holds all information we use to interpolate between keyframe - in other words, our animation information
    /// </summary>
    [ProtoContract]
    public class DataKeyframe
    {
        [ProtoMember(1)] public float time;

        [ProtoMember(2)] public float positionX;
        [ProtoMember(3)] public float positionY;
        [ProtoMember(4)] public float rotation;
        [ProtoMember(5)] public float scaleX;
        [ProtoMember(6)] public float scaleY;
        [ProtoMember(7)] public float shearX;
        [ProtoMember(8)] public float shearY;
        [ProtoMember(9)] public SerializableColor colorPrimary;
        [ProtoMember(10)] public SerializableColor colorSecondary;
        [ProtoMember(11)] public SerializableColor colorOutline;
        [ProtoMember(12)] public SerializableColor colorGradient;
        [ProtoMember(13)] public SerializableColor colorTexGradient;
        [ProtoMember(14)] public float texScaleX;
        [ProtoMember(15)] public float texScaleY;
        [ProtoMember(16)] public float gradRamp;
        [ProtoMember(17)] public float gradTexRamp;
        [ProtoMember(18)] public float outlineWidth;
        [ProtoMember(19)] public float texOffsetX;
        [ProtoMember(20)] public float texOffsetY;
        [ProtoMember(21)] public float positionZ;
        [ProtoMember(22)] public float scaleZ;
        /// <summary>
        /// The default constructor gives this an empty list, and the copy constructor gives each
        /// copy its own list.
        /// </summary>
        [ProtoMember(23)] public List<float> modifierParams;
        [ProtoMember(24)] public float snapRotationX;
        [ProtoMember(25)] public float snapRotationY;
        [ProtoMember(26)] public float snapRotationZ;
        [ProtoMember(27)] public float snapOffsetZ;
        [ProtoMember(28)] public float metallic;
        [ProtoMember(29)] public float smoothness;
        [ProtoMember(30)] public float normalStrength;
        /// <summary>
        /// Both matrices start as the identity in the default constructor, so a new keyframe leaves
        /// a transform unchanged.
        /// </summary>
        [ProtoMember(31)] public SerializableMatrix extraTransformMatrix;
        [ProtoMember(32)] public SerializableMatrix totalTransformMatrix;

        /// <summary>
        /// Base, parse-less constructor - so we can call constructors for Shape, Gear, etc
        /// </summary>
        public DataKeyframe() {
            colorPrimary = new SerializableColor();
            colorSecondary = new SerializableColor();
            colorOutline = new SerializableColor();
            colorGradient = new SerializableColor();
            colorTexGradient = new SerializableColor();
            modifierParams = new List<float>();
            extraTransformMatrix = new SerializableMatrix();
            totalTransformMatrix = new SerializableMatrix();
        }

        /// <summary>
        /// Copies every one of the 32 fields. Colors, matrices and the parameter list are rebuilt
        /// as new objects, so changing the copy leaves the source as it was. other and its colors,
        /// list and matrices must be non-null, as they are for a keyframe from the default
        /// constructor.
        /// </summary>
        public DataKeyframe(DataKeyframe other) {

            this.time = other.time;
            this.positionX = other.positionX;
            this.positionY = other.positionY;
            this.rotation = other.rotation;
            this.scaleX = other.scaleX;
            this.scaleY = other.scaleY;
            this.shearX = other.shearX;
            this.shearY = other.shearY;
            this.colorPrimary = new SerializableColor(other.colorPrimary);
            this.colorSecondary = new SerializableColor(other.colorSecondary);
            this.colorOutline = new SerializableColor(other.colorOutline);
            this.colorGradient = new SerializableColor(other.colorGradient);
            this.colorTexGradient = new SerializableColor(other.colorTexGradient);
            this.texScaleX = other.texScaleX;
            this.texScaleY = other.texScaleY;
            this.texOffsetX = other.texOffsetX;
            this.texOffsetY = other.texOffsetY;
            this.gradRamp = other.gradRamp;
            this.gradTexRamp = other.gradTexRamp;
            this.outlineWidth = other.outlineWidth;
            this.positionZ = other.positionZ;
            this.scaleZ = other.scaleZ;
            // Copies the values one by one into a new list, so adding to or removing from the
            // copy's list does not change the source's list.
            this.modifierParams = new List<float>();
            foreach (float f in other.modifierParams)
            {
                this.modifierParams.Add(f);
            }
            this.snapRotationX = other.snapRotationX;
            this.snapRotationY = other.snapRotationY;
            this.snapRotationZ = other.snapRotationZ;
            this.snapOffsetZ = other.snapOffsetZ;
            this.metallic = other.metallic;
            this.smoothness = other.smoothness;
            this.normalStrength = other.normalStrength;
            // Goes through SerializableMatrix's copy constructor, so both matrices are new objects
            // as well.
            this.extraTransformMatrix = new SerializableMatrix(other.extraTransformMatrix);
            this.totalTransformMatrix = new SerializableMatrix(other.totalTransformMatrix);
        }
    }
}
