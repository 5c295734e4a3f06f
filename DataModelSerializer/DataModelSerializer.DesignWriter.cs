/*
 * Serialises a DataModelDesign into protobuf wire format by hand, as one member of a partial
 * TypeModel subclass. Each scalar is written as a field header followed by its value. Each nested
 * object is framed with StartSubItem and EndSubItem around a call to the matching Write overload,
 * which writes that object's own fields. Within one field, the header must be written before the
 * value, and every StartSubItem token has to be closed by EndSubItem before the next field header
 * is written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DataModelSerializer : TypeModel
{
	/// <summary>
	/// Writes each field as a protobuf field number and wire type followed by its value, in
	/// ascending field number order. Null references, zero ints and false bools (but for
	/// isCustomisable) are skipped, so a reader sees them as absent and keeps its own default. The
	/// field numbers are the stored format: renumbering or reusing one makes existing saved designs
	/// read into the wrong member.
	/// </summary>
	private static void Write(DataModel.DataModelDesign design, ProtoWriter writer)
	{
		// Only an exact DataModelDesign gets through. A derived instance goes to
		// ThrowUnexpectedSubtype, which throws before any byte of the design is written, so a
		// subclass is never stored as a partial base record.
		if (design.GetType() != typeof(DataModel.DataModelDesign))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataModel.DataModelDesign), design.GetType());
		}
		// Every member is copied to a local and then tested. Strings use the length-delimited
		// String wire type, and an empty but non-null string is still written as a zero-length
		// value.
		string globalUID = design.globalUID;
		if (globalUID != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(globalUID, writer);
		}
		DataModel.DataModelShapeBaseList data = design.data;
		if (data != null)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// StartSubItem opens a length-delimited frame and returns the token that EndSubItem
			// needs to close it. Every field this nested Write produces falls inside the frame, so
			// a missing or reordered EndSubItem leaves the sub-message's length wrong.
			SubItemToken token = ProtoWriter.StartSubItem(data, writer);
			Write(data, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		string title = design.title;
		if (title != null)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(title, writer);
		}
		string description = design.description;
		if (description != null)
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(description, writer);
		}
		string fileName = design.fileName;
		if (fileName != null)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(fileName, writer);
		}
		// Written as a Variant. WriteInt32 follows the protobuf int32 rule, so a negative ID such
		// as -1 takes ten bytes on the wire, while a small positive one takes one.
		int authorID = design.authorID;
		if (authorID != 0)
		{
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(authorID, writer);
		}
		string authorName = design.authorName;
		if (authorName != null)
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(authorName, writer);
		}
		// Neither DateTime field has a default check, so even DateTime.MinValue is written.
		// BclHelpers.WriteDateTime encodes the value as a nested message, which is why its header
		// uses the String wire type.
		System.DateTime creationDate = design.creationDate;
		ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
		ProtoBuf.BclHelpers.WriteDateTime(creationDate, writer);
		System.DateTime modificationDate = design.modificationDate;
		ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
		ProtoBuf.BclHelpers.WriteDateTime(modificationDate, writer);
		string[] tags = design.tags;
		if (tags != null)
		{
			// Tags form a repeated field with one field-10 header per element, not a packed block.
			// Null elements are dropped, so {"a", null, "b"} puts only two entries in the stream,
			// and element positions after the null shift down by one.
			foreach (string tag in tags)
			{
				if (tag != null)
				{
					ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(tag, writer);
				}
			}
		}
		// Any non-null array is written, including an empty one, which becomes a field-11 header
		// followed by length zero.
		byte[] snapshotTexture = design.snapshotTexture;
		if (snapshotTexture != null)
		{
			ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteBytes(snapshotTexture, writer);
		}
		// Like the other bools except isCustomisable, this one is emitted only when true, so false
		// costs no bytes.
		bool isDeleted = design.isDeleted;
		if (isDeleted)
		{
			ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isDeleted, writer);
		}
		// Field numbers jump from 12 to 19, and nothing in this method writes 13 to 18. The five
		// colours share one SerializableColor Write overload and differ only in their field
		// numbers, 19 to 23.
		DataModel.SerializableColor colorWheels = design.colorWheels;
		if (colorWheels != null)
		{
			ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(colorWheels, writer);
			Write(colorWheels, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		DataModel.SerializableColor colorBearings = design.colorBearings;
		if (colorBearings != null)
		{
			ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(colorBearings, writer);
			Write(colorBearings, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		DataModel.SerializableColor colorTrucks = design.colorTrucks;
		if (colorTrucks != null)
		{
			ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(colorTrucks, writer);
			Write(colorTrucks, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		DataModel.SerializableColor colorBushings = design.colorBushings;
		if (colorBushings != null)
		{
			ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(colorBushings, writer);
			Write(colorBushings, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		DataModel.SerializableColor colorBase = design.colorBase;
		if (colorBase != null)
		{
			ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(colorBase, writer);
			Write(colorBase, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int designType = design.designType;
		if (designType != 0)
		{
			ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(designType, writer);
		}
		bool isShared = design.isShared;
		if (isShared)
		{
			ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isShared, writer);
		}
		// Stored even when false, since an absent field reads back as the initialiser's true.
		bool isCustomisable = design.isCustomisable;
		ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isCustomisable, writer);
		string otherData = design.otherData;
		if (otherData != null)
		{
			ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(otherData, writer);
		}
		DataModel.DataModelDoodle doodleData = design.doodleData;
		if (doodleData != null)
		{
			ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(doodleData, writer);
			Write(doodleData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// oldCameraData (29) and cameraData (36) are the same type and go through the same Write
		// overload. When both are set, both are written under their separate numbers, so the field
		// number alone tells them apart in the stream.
		DataModel.DataModelCamera oldCameraData = design.oldCameraData;
		if (oldCameraData != null)
		{
			ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(oldCameraData, writer);
			Write(oldCameraData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// The location vector is framed as its own sub-message under field 30, like the other
		// nested objects.
		DataModel.SerializableVector3 location = design.location;
		if (location != null)
		{
			ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(location, writer);
			Write(location, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		string parentUID = design.parentUID;
		if (parentUID != null)
		{
			ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(parentUID, writer);
		}
		string appVersion = design.appVersion;
		if (appVersion != null)
		{
			ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(appVersion, writer);
		}
		DataModel.DataModelCharacter characterData = design.characterData;
		if (characterData != null)
		{
			ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(characterData, writer);
			Write(characterData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		string languageCode = design.languageCode;
		if (languageCode != null)
		{
			ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(languageCode, writer);
		}
		// Each list element becomes its own field-35 sub-message, in list order. Unlike tags, the
		// elements are not null-checked before StartSubItem, and only the list itself is tested
		// for null.
		List<DataModel.DataModelTag> tagDatas = design.tagDatas;
		if (tagDatas != null)
		{
			foreach (DataModel.DataModelTag tagData in tagDatas)
			{
				ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(tagData, writer);
				Write(tagData, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// cameraData sits after tagDatas, at field 36, so the ascending field order is kept.
		DataModel.DataModelCamera cameraData = design.cameraData;
		if (cameraData != null)
		{
			ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(cameraData, writer);
			Write(cameraData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		string authorPictureUrl = design.authorPictureUrl;
		if (authorPictureUrl != null)
		{
			ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(authorPictureUrl, writer);
		}
		bool isSyncedWithServer = design.isSyncedWithServer;
		if (isSyncedWithServer)
		{
			ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isSyncedWithServer, writer);
		}
		// hotScore is a DateTime, written on every call like creationDate and modificationDate, so
		// field 39 appears in every stored design.
		System.DateTime hotScore = design.hotScore;
		ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, writer);
		ProtoBuf.BclHelpers.WriteDateTime(hotScore, writer);
		// A cost of zero is skipped, the same as the other int fields. A negative cost is written
		// in ten bytes.
		int cost = design.cost;
		if (cost != 0)
		{
			ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(cost, writer);
		}
		DataModel.DataModelHero heroData = design.heroData;
		if (heroData != null)
		{
			ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(heroData, writer);
			Write(heroData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		string bgColor = design.bgColor;
		if (bgColor != null)
		{
			ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(bgColor, writer);
		}
		// challengeID and competitionID follow the same rule: a zero is omitted, and any other
		// value, negative included, is written as a Variant.
		int challengeID = design.challengeID;
		if (challengeID != 0)
		{
			ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(challengeID, writer);
		}
		string challengeTitle = design.challengeTitle;
		if (challengeTitle != null)
		{
			ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(challengeTitle, writer);
		}
		int competitionID = design.competitionID;
		if (competitionID != 0)
		{
			ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(competitionID, writer);
		}
		string competitionTitle = design.competitionTitle;
		if (competitionTitle != null)
		{
			ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(competitionTitle, writer);
		}
		bool competitionLocked = design.competitionLocked;
		if (competitionLocked)
		{
			ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(competitionLocked, writer);
		}
		string parentAuthorName = design.parentAuthorName;
		if (parentAuthorName != null)
		{
			ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(parentAuthorName, writer);
		}
		string parentTitle = design.parentTitle;
		if (parentTitle != null)
		{
			ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(parentTitle, writer);
		}
		// hasReplayData is the highest field number this method writes, at 50. It is emitted only
		// when true and closes the design's field list.
		bool hasReplayData = design.hasReplayData;
		if (hasReplayData)
		{
			ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(hasReplayData, writer);
		}
	}
}
