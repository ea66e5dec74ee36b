/*
 * Base for platform descriptors: each subclass constructor fills the protected name, type and
 * folder-name fields, which read-only properties expose. ToString reports only the name.
 */
using System;
using com.elroria.warlands.fileLoading.enums;

namespace com.elroria.warlands.platform.platforms
{
	public abstract class APlatform
	{
		protected string name;
		protected TargetPlatform type;
		protected string filePathName;
		protected string assetBundleFolderName;

        protected APlatform() { }

		public string Name
		{
			get { return name; }
		}

		public TargetPlatform Type
		{
			get { return type; }
		}

		public string FilePathName
		{
			get { return filePathName; }
		}

		public string AssetBundleFolderName
		{
			get { return assetBundleFolderName; }
		}

		public override string ToString()
		{
			return "Name: " + name;
		}
	}
}
