/*
 * Keeps a project's modes, keyed by mode name, and saves or loads them with DataContractSerializer
 * as one file named from ProjectPath and ProjectName. Path and name are not written to the file.
 * Open takes them from where the file lies, so a moved or renamed file opens under its new
 * location and name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Torvanix.App.Project
{
    /// <summary>
    /// 项目：以模式名称为键的模式集合，保存为 ProjectPath 目录下的 ProjectName 项目文件
    /// </summary>
    [Serializable()]
    public class ProjectItem
    {
        /// <summary>
        /// 项目文件扩展名
        /// </summary>
        public const string Extension = ".tproj";

        /// <summary>
        /// 路径和名称来自项目文件所在的位置，不写入文件
        /// </summary>
        [field: NonSerialized]
        public string ProjectPath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        [field: NonSerialized]
        public string ProjectName { get; set; }

        public Dictionary<string, ModelItem> ModelSet { get; set; } = new Dictionary<string, ModelItem>();

        /// <summary>
        /// For example, ProjectPath C:\Docs and ProjectName Lamp give C:\Docs\Lamp.tproj, while a
        /// null ProjectName gives a file named just .tproj.
        /// </summary>
        public string FilePath => System.IO.Path.Combine(ProjectPath, ProjectName + Extension);

        /// <summary>
        /// 保存项目文件；IsNew 为 true 时文件已存在则不写入并返回 false
        /// </summary>
        public bool Save(bool IsNew)
        {
            if (IsNew && File.Exists(FilePath))
            {
                return false;
            }
            Directory.CreateDirectory(ProjectPath);
            // FileMode.Create replaces an existing file, which is how Save with IsNew false
            // overwrites it.
            using (FileStream fs = new FileStream(FilePath, FileMode.Create))
            {
                new DataContractSerializer(typeof(ProjectItem)).WriteObject(fs, this);
            }
            return true;
        }

        /// <summary>
        /// 打开项目文件
        /// </summary>
        public static ProjectItem Open(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open))
            {
                ProjectItem item = (ProjectItem)new DataContractSerializer(typeof(ProjectItem)).ReadObject(fs);
                // The serializer runs no initializers, so path and name would be null without
                // these two assignments.
                item.ProjectPath = System.IO.Path.GetDirectoryName(file);
                item.ProjectName = System.IO.Path.GetFileNameWithoutExtension(file);
                return item;
            }
        }
    }
}
