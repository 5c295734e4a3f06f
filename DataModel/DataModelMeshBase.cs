/*
 * Declares protobuf-net contracts for stored records: mesh geometry, metadata for meshes, textures
 * and videos, designs, tags, groups, swatches, doodle curves, characters, cameras and heroes. Each
 * field is bound to a numeric tag by ProtoMember, and that tag, not the field name or its place in
 * the class, identifies it in the binary form. Renumbering or reusing a tag therefore stops
 * earlier saved data from reading back into the right field. Designs and groups carry their shapes
 * and undo history through DataModelShapeBaseList. DataModelMeshMetadata and DataModelDesign also
 * offer ContainsTag, a case-insensitive search of their tagDatas lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataModel
{
    /// <summary>
    /// Mesh data of a shape
    /// </summary>
    [ProtoContract]
    public class DataModelMeshBase
    {
        /// <summary>
        /// No field in this class has an initializer and the class declares no constructor, so any
        /// array not present in the data stays null after reading, and readers must check each one
        /// before use.
        /// </summary>
        [ProtoMember(1)] public SerializableVector3[] vertices;
        [ProtoMember(2)] public SerializableVector2[] uv;
        [ProtoMember(3)] public int[] triangles;
        [ProtoMember(4)] public SerializableVector3[] points;
        [ProtoMember(5)] public SerializableVector3[] inControls;
        [ProtoMember(6)] public SerializableVector3[] outControls;
        [ProtoMember(7)] public bool[] natural;
        /// <summary>
        /// The count is stored as its own field beside the vertices array, and nothing in this
        /// class keeps the two in agreement.
        /// </summary>
        [ProtoMember(8)] public int vertexCount;
        [ProtoMember(9)] public bool isFilled;
        [ProtoMember(10)] public float initialScale;
        [ProtoMember(11)] public SerializableVector3[] normals;
        /// <summary>
        /// Tags jump from 11 to 20 and then to 30; tags need not be consecutive, but a new field
        /// must take a number not already used in this class.
        /// </summary>
        [ProtoMember(20)] public SerializableVector3[] attachmentPoints;
        [ProtoMember(21)] public SerializableVector3[] attachmentRotations;
        [ProtoMember(30)] public byte[] voxelData;
    }

    /// <summary>
    /// Describes a stored mesh by name, IDs, flags and tags rather than by geometry.
    /// </summary>
    [ProtoContract]
    public class DataModelMeshMetadata
    {
        [ProtoMember(1)] public string meshName;
        [ProtoMember(2)] public string uniqueID;
        [ProtoMember(3)] public int ownerID;
        [ProtoMember(4)] public bool isPublic;
        [ProtoMember(5)] public bool isInDrawer;
        [ProtoMember(6)] public int useCount;
        [ProtoMember(7)] public bool isTemplate;
        [ProtoMember(8)] public DateTime modificationDate;
        [ProtoMember(9)] public string[] tags;
        [ProtoMember(10)] public MeshType meshType;
        [ProtoMember(11)] public string pictureUrl;
        [ProtoMember(12)] public bool isInToyDesignerDrawer;
        [ProtoMember(13)] public string largePictureUrl;
        [ProtoMember(14)] public string languageCode;
        [ProtoMember(15)] public List<DataModelTag> tagDatas;
        [ProtoMember(16)] public string source_link;
        [ProtoMember(17)] public bool unlocked;
        [ProtoMember(18)] public string localisedDescription;
        /// <summary>
        /// A new record starts with a cost of 1 instead of the int default of 0.
        /// </summary>
        [ProtoMember(19)] public int cost = 1;
        [ProtoMember(20)] public string ownerName;
        /// <summary>
        /// IsRequired makes a false value be written too. Without it false would be left out, and
        /// on reading the constructor's true would stand, so a false flag would come back as true.
        /// </summary>
        [ProtoMember(21, IsRequired = true)] public bool isOnServer;
        [ProtoMember(22, IsRequired = true)] public bool isModifiedLocally;
        [ProtoMember(23)] public bool isInVoxelDrawer;
        [ProtoMember(24)] public string category;
        [ProtoMember(25)] public string localisedName;
        [ProtoMember(26)] public int assetVersion;
        [ProtoMember(27)] public int drawerID;
        [ProtoMember(28)] public DateTime unlockedOn;

        /// <summary>
        /// Lowercases the keyword once, then lowercases each tag's text and returns true at the
        /// first equal pair, so "Car" matches a tag "CAR". It returns false for an empty list or
        /// when no tag matches. Only tagDatas is searched, not the tags string array. The keyword
        /// and every tag's text must be non-null, since ToLower is called on them.
        /// </summary>
        public bool ContainsTag(string keyword)
        {
            string keywordInLowerCase = keyword.ToLower();
            foreach (DataModelTag tag in tagDatas)
            {
                if (tag.text.ToLower() == keywordInLowerCase)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Most settings here equal the field defaults; the ones that change the result are the two
        /// true flags and the new tag list, which gives ContainsTag a list to walk on a fresh
        /// instance.
        /// </summary>
        public DataModelMeshMetadata()
        {
            this.isPublic = false;
            this.isInDrawer = false;
            this.isTemplate = false;
            this.isInToyDesignerDrawer = false;
            this.isInVoxelDrawer = false;
            this.unlocked = false;
            this.drawerID = 0;
            this.isOnServer = true;
            this.isModifiedLocally = true;
            this.tagDatas = new List<DataModelTag>();
        }
    }

    /// <summary>
    /// Unlike the mesh metadata, tags here are only a string array, and there is no tag search.
    /// </summary>
    [ProtoContract]
    public class DataModelTextureMetadata
    {
        [ProtoMember(1)] public string textureName;
        [ProtoMember(2)] public string uniqueID;
        [ProtoMember(3)] public int ownerID;
        [ProtoMember(4)] public bool isPublic;
        [ProtoMember(5)] public bool isInDrawer;
        [ProtoMember(6)] public int useCount;
        [ProtoMember(7)] public DateTime modificationDate = DateTime.MinValue;
        [ProtoMember(8)] public string[] tags;
    }

    [ProtoContract]
    public class DataModelVideoMetadata
    {
        [ProtoMember(1)] public string videoName;
        [ProtoMember(2)] public string uniqueID;
        [ProtoMember(3)] public int ownerID;
        [ProtoMember(4)] public bool isPublic;
        [ProtoMember(5)] public bool isInDrawer;
        [ProtoMember(6)] public int useCount;
        [ProtoMember(7)] public string videoUrl;
        [ProtoMember(8)] public string thumbnailUrl;
        [ProtoMember(9)] public string[] tags;
    }

    /// <summary>
    /// Fields are declared out of tag order, with tags 38 to 41 first; the tag numbers alone fix
    /// the saved layout, so moving declarations around is harmless but changing a number is not.
    /// </summary>
    [ProtoContract]
    public class DataModelDesign
    {
        [ProtoMember(38)]
        public bool isSyncedWithServer;
        [ProtoMember(39)]
        public DateTime hotScore;
        [ProtoMember(40)]
        public int cost;

        [ProtoMember(41)]
        public DataModelHero heroData;

        [ProtoMember(1)]
        public string globalUID;

        /// <summary>
        /// The design's shapes and their undo history travel inside this one list object, as the
        /// second file defines.
        /// </summary>
        [ProtoMember(2)]
        public DataModelShapeBaseList data;

        [ProtoMember(3)]
        public string title;

        [ProtoMember(4)]
        public string description;

        [ProtoMember(5)]
        public string fileName;

        [ProtoMember(6)]
        public int authorID;

        [ProtoMember(7)]
        public string authorName;

        [ProtoMember(37)]
        public string authorPictureUrl;

        [ProtoMember(8)]
        public DateTime creationDate;

        [ProtoMember(9)]
        public DateTime modificationDate;

        [ProtoMember(10)]
        public string[] tags;

        [ProtoMember(11)]
        public byte[] snapshotTexture;

        [ProtoMember(12)]
        public bool isDeleted = false;

        [ProtoMember(19)]
        public SerializableColor colorWheels;

        [ProtoMember(20)]
        public SerializableColor colorBearings;

        [ProtoMember(21)]
        public SerializableColor colorTrucks;

        [ProtoMember(22)]
        public SerializableColor colorBushings;

        [ProtoMember(23)]
        public SerializableColor colorBase;

        [ProtoMember(24)]
        public int designType;

        [ProtoMember(25)]
        public bool isShared = false;

        /// <summary>
        /// Saved even when false, so a non-customisable design does not read back as the
        /// initializer's true.
        /// </summary>
        [ProtoMember(26, IsRequired = true)]
        public bool isCustomisable = true;

        [ProtoMember(27)]
        public string otherData;

        [ProtoMember(28)]
        public DataModelDoodle doodleData;

        /// <summary>
        /// Two camera fields of the same type sit at tags 29 and 36; reading one does not fill the
        /// other.
        /// </summary>
        [ProtoMember(29)]
        public DataModelCamera oldCameraData;

        [ProtoMember(30)]
        public SerializableVector3 location;

        [ProtoMember(31)]
        public string parentUID;

        [ProtoMember(32)]
        public string appVersion;

        [ProtoMember(33)]
        public DataModelCharacter characterData;

        [ProtoMember(34)] public string languageCode;
        /// <summary>
        /// Holds the tag objects that ContainsTag searches; the tags array at tag 10 is separate
        /// and not consulted.
        /// </summary>
        [ProtoMember(35)] public List<DataModelTag> tagDatas;

        [ProtoMember(36)] public DataModelCamera cameraData;

        //NEW: For hero designs
        [ProtoMember(42)] public string bgColor;

        [ProtoMember(43)] public int challengeID;
        [ProtoMember(44)] public string challengeTitle;
        [ProtoMember(45)] public int competitionID;
        [ProtoMember(46)] public string competitionTitle;
        [ProtoMember(47)] public bool competitionLocked;
        [ProtoMember(48)] public string parentAuthorName;
        [ProtoMember(49)] public string parentTitle;

        //NEW: For replays
        [ProtoMember(50)]
        public bool hasReplayData;

        /// <summary>
        /// Works as the mesh metadata version does: a lowercase comparison against each entry in
        /// tagDatas, true at the first match, false for an empty list, and non-null keyword and tag
        /// text required.
        /// </summary>
        public bool ContainsTag(string keyword)
        {
            string keywordInLowerCase = keyword.ToLower();
            foreach (DataModelTag tag in tagDatas)
            {
                if (tag.text.ToLower() == keywordInLowerCase)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Allocates tagDatas so ContainsTag can run on a new design, and repeats the initializer
        /// values for the three flags.
        /// </summary>
        public DataModelDesign()
        {
            isDeleted = false;
            isShared = false;
            isCustomisable = true;
            tagDatas = new List<DataModelTag>();
            hotScore = DateTime.MinValue;
        }
    }

    /// <summary>
    /// ContainsTag compares only text; userID and languageCode play no part in a match.
    /// </summary>
    [ProtoContract]
    public class DataModelTag
    {
        [ProtoMember(1)] public string text;
        [ProtoMember(2)] public int userID;
        [ProtoMember(3)] public string languageCode;
    }

    [ProtoContract]
    public class DataModelGroupBase
    {
        [ProtoMember(1)] public string uniqueID;
        [ProtoMember(2)] public DataModelShapeBaseList data;
        [ProtoMember(3)] public string name;
        [ProtoMember(4)] public int userID;
        [ProtoMember(5)] public int creatorID;
        [ProtoMember(6)] public DateTime modificationDate;
        [ProtoMember(7)] public bool isPublic = false;
        [ProtoMember(8)] public bool isInDrawer = false;
        [ProtoMember(9)] public bool isTemplate = false;
        [ProtoMember(10)] public bool isDeleted = false;
        [ProtoMember(11)] public string[] tags;
    }

    /// <summary>
    /// The ID here is an int, while the other records in this file use string IDs; textureUID
    /// starts as an empty string rather than null.
    /// </summary>
    [ProtoContract]
    public class DataModelSwatch
    {
	    [ProtoMember(1)] public int uniqueID;
        [ProtoMember(2)] public string textureUID = "";
        [ProtoMember(3)] public bool isVideo;
        [ProtoMember(4)] public SerializableColor color;
        [ProtoMember(5)] public SerializableColor color2;
        [ProtoMember(6)] public SerializableColor gradient;
        [ProtoMember(7)] public SerializableColor texGradient;
        [ProtoMember(8)] public SerializableColor outlineColor;
        [ProtoMember(9)] public float outline;
        [ProtoMember(10)] public float bound;
        [ProtoMember(11)] public float textureBound;
        [ProtoMember(12)] public float gradientStyle;
        [ProtoMember(13)] public float textureGradientStyle;
        [ProtoMember(14)] public SerializableVector2 textureScale;
        [ProtoMember(15)] public SerializableVector2 textureOffset;
        [ProtoMember(16)] public float gradientOrientation;
        [ProtoMember(17)] public float textureGradientOrientation;
    }


    [ProtoContract]
    public class DataModelDoodle
    {
        [ProtoMember(1)] public string scene;
        /// <summary>
        /// An array of curve records; with no initializer it is null until assigned or read.
        /// </summary>
        [ProtoMember(2)] public DataModelCurve3[] curves;
    }

    [ProtoContract]
    public class DataModelCharacter
    {
        [ProtoMember(18)] public SerializableVector3[] bonePositions;
        [ProtoMember(19)] public SerializableVector3[] boneRotations;
    }

    [ProtoContract]
    public class DataModelCurve3
    {
        [ProtoMember(1)] public int lengthSamples;
        [ProtoMember(2)] public bool isLoop;
        [ProtoMember(3)] public float tension;
        [ProtoMember(4)] public SerializableVector3[] points;
        [ProtoMember(5)] public float[] sizes;
        [ProtoMember(6)] public SerializableVector3[] normals;
    }

    [ProtoContract]
    public class DataModelCamera
    {
        [ProtoMember(1)] public SerializableVector3 position;
        [ProtoMember(2)] public SerializableVector3 rotation;
        [ProtoMember(3)] public float fov;
    }

    /// <summary>
    /// The part list has no initializer, so it is null on a new instance until assigned or read.
    /// </summary>
    [ProtoContract]
    public class DataModelHero
    {
        [ProtoMember(1)] public List<DataHeroPartSetup> parts;
        [ProtoMember(2)] public string animationName;
        [ProtoMember(3)] public int animationFrame;
        [ProtoMember(4)] public SerializableColor skinColor;
        [ProtoMember(5)] public SerializableColor hairColor;
    }
}
