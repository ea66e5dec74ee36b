/*
 * Stores the paths used when generating protobuf classes, enums and serializers. The root is
 * resolved against the project's data folder, while the three path parts are returned exactly as
 * stored.
 */
using System;
using System.IO;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public class ProtoBufGeneratorConfiguration : ScriptableObject
	{
		[SerializeField]
		string protoPathRoot;
		[SerializeField]
		string pathPartProtoClasses;
		[SerializeField]
		string pathPartEnums;
		[SerializeField]
		string pathPartSerializer;

		public string ProtoPathRoot {
			get {
				// Path.Combine returns protoPathRoot unchanged if it is already an absolute path,
				// and otherwise appends it to Application.dataPath.
				return Path.Combine(Application.dataPath, protoPathRoot);
			}
		}

		public string PathPartProtoClasses {
			get {
				return pathPartProtoClasses;
			}
		}

		public string PathPartSerializer {
			get {
				return pathPartSerializer;
			}
		}

		public string PathPartEnums {
			get {
				return pathPartEnums;
			}
		}
	}
}
