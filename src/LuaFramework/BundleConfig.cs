/*
 * Plain data holders: a file record pairs a resource version string with a list of bundle entries,
 * and each entry holds a path, hash and encrypt strings, two flags, and lists of file and
 * dependency names.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    public class BundleConfigFile {
        public string resVer;
        public List<BundleConfig> bdCfgList;

        /// <summary>
        /// Starts with an empty version and an empty list, so entries can be added straight away
        /// without a null check.
        /// </summary>
        public BundleConfigFile() {
            this.resVer = string.Empty;
            this.bdCfgList = new List<BundleConfig>();
        }
    }

    public class BundleConfig {
        public string path;
        public string md5;
        public string encrypt;
        public bool cache;
        public bool must;
        public List<string> fileArr;
        public List<string> depArr;
        /// <summary>
        /// Every string starts empty and every list starts new rather than null, and both flags
        /// start false.
        /// </summary>
        public BundleConfig() {
            this.path = string.Empty;
            this.md5 = string.Empty;
            this.encrypt = string.Empty;
            this.cache = false;
            this.must = false;
            this.fileArr = new List<string>();
            this.depArr = new List<string>();
        }
    }
}
