/*
 * Protobuf contracts for one hero part: a mesh identifier and a list of pairs, each mapping a
 * colour to replace onto its target colour.
 */
using System.Collections.Generic;

using ProtoBuf;

namespace DataModel
{
	[ProtoContract]
	public class DataHeroPartSetup
	{
		[ProtoMember( 1 )]
        public string meshUID;

		[ProtoMember(2)]
		public List<DataColorReplacement> colorReplacements;
	}

	[ProtoContract]
	public class DataColorReplacement
	{
		[ProtoMember(1)]
		public SerializableColor colorToReplace;

		[ProtoMember(2)]
		public SerializableColor targetColor;
	}
}
