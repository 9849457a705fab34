/*
 * Singleton registry mapping each type carrying DerivedContainedAttribute to the set of its
 * subclasses found in scanned assemblies. InitDerivedClassList scans already loaded assemblies
 * that reference this one, LoadFromDirectory loads every file in a folder as an assembly, and
 * LaodAssembly handles one assembly. Each records base types first and then collects subclasses
 * for every base type known so far, including ones from earlier scans. The flattened list is what
 * SerializerUtil hands to XmlSerializer as extra types. The dictionary has no locking.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ALog.Domain.Common.Utilities
{
    public class DerivedClassManager : SingletoneBase<DerivedClassManager>
    {
        /// <summary>
        /// Stays null until WithLogger; load failures and newly recorded subclasses call
        /// logger.Info, so set it before loading.
        /// </summary>
        private IInternalLog logger = null;

        //key:베이스 클래스 타입, value:기반 클래스 정보 집합
        private readonly Dictionary<Type, HashSet<Type>> typeInfoCache;

        public DerivedClassManager()
        {
            typeInfoCache = new Dictionary<Type, HashSet<Type>>();
        }

        /// <summary>
        /// Returns this so it can be chained after GetInstance().
        /// </summary>
        public DerivedClassManager WithLogger(IInternalLog logger)
        {
            this.logger = logger;
            return this;
        }

        public void LoadFromDirectory(string path)
        {
            // Creating the folder first lets GetFiles run on a first start; files of any extension
            // are tried.
            DirectoryUtil.CreateIfNotExists(path);

            foreach (string item in DirectoryUtil.GetFiles(path, "*", SearchOption.TopDirectoryOnly))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(item);
                    LaodAssembly(assembly);
                }
                catch (Exception ex)
                {
                    // Non-assembly files and SystemException from LoadBaseClass land here, so one
                    // bad file is logged and the rest still load.
                    logger.Info($"Failed to load plugin [Ex:{ex.Message}][File:{Path.GetFileName(item)}]");
                }
            }
        }

        public IEnumerable<Type> GetLoadedTypes()
        {
            // A type that subclasses two registered base types appears once for each.
            return typeInfoCache.SelectMany(item => item.Value);
        }

        public IEnumerable<Type> GetLoadedTypes(Type baseType)
        {
            // An unknown base type yields an empty set rather than null; a known one yields the
            // cache's own set.
            if (!typeInfoCache.TryGetValue(baseType, out HashSet<Type> typeInfoSet))
            {
                return new HashSet<Type>();
            }

            return typeInfoSet;
        }

        /// <summary>
        /// Null when no subclass has that full name.
        /// </summary>
        public Type GetLoadedTypesByFullName(Type baseType, string fullName)
        {
            return GetLoadedTypes(baseType)
                .FirstOrDefault(item => item.FullName == fullName);
        }

        public void InitDerivedClassList()
        {
            // FullName includes version, so a reference to another build of this assembly does not
            // match; this assembly itself is not in the list.
            string myAssemblyName = this.GetType().Assembly.FullName;

            //본인을 참조하고 있는 assembly만 대상으로 가져오기
            List<Assembly> assemblyList = AppDomain.CurrentDomain.GetAssemblies()
                .Where(item => item.GetReferencedAssemblies().Any(asm => asm.FullName == myAssemblyName))
                .ToList();

            // [서비스 다중화] Failed to create a message. LoaderExceptions: System.Runtime.Serialization.SerializationException
            // 베이스 타입을 모두 로드후에 기반클래스 로드 수행
            foreach (Assembly assembly in assemblyList)
            {
                LoadBaseClass(assembly);
            }

            // With two passes, a subclass in an assembly scanned before its base type's assembly
            // is still found; one pass would miss it.
            foreach (Assembly assembly in assemblyList)
            {
                LoadDerivedClass(assembly);
            }
        }

        public void LaodAssembly(Assembly asm)
        {
            // Only this assembly is searched for subclasses, so subclasses elsewhere of a base
            // type first seen here are not collected.
            LoadBaseClass(asm);
            LoadDerivedClass(asm);
        }

        private void LoadBaseClass(Assembly asm)
        {
            try
            {
                foreach (Type type in GetTaggedTypeInfoFromAssembly(asm))
                {
                    // Base types already known are kept with their existing sets.
                    if (!typeInfoCache.ContainsKey(type))
                    {
                        typeInfoCache.Add(type, new HashSet<Type>());
                    }
                }
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Aggregate needs at least one loader exception to join.
                string exMessage = ex.LoaderExceptions
                    .Select(x => x.ToRecursiveMessage())
                    .Aggregate((x, y) => x + "," + y);

                string message = "DerivedClassManager founds loader error happens. [Message:" + exMessage;
                logger.Info(message);
                // The scan stops here; InitDerivedClassList lets this escape, while
                // LoadFromDirectory logs it.
                throw new SystemException(message);
            }
        }

        private void LoadDerivedClass(Assembly asm)
        {
            foreach (Type baseType in typeInfoCache.Keys)
            {
                foreach (Type derivedType in GetDerivedTypesFromBaseType(asm, baseType))
                {
                    // HashSet.Add is false for a pair already held, so each pair is logged once.
                    if (typeInfoCache[baseType].Add(derivedType))
                        logger.Info("Serializable derived class preserved. [" + derivedType.Name + ":" + baseType.Name + "]");
                }
            }
        }

        private IEnumerable<Type> GetTaggedTypeInfoFromAssembly(Assembly asm)
        {
            // inherit is false, so only types carrying the attribute themselves become base types.
            return asm.DefinedTypes
                .Where(type => type.GetCustomAttributes(typeof(DerivedContainedAttribute), false).Any())
                .Where(type => type != typeof(Object))
                .ToList();
        }

        private IEnumerable<Type> GetDerivedTypesFromBaseType(Assembly asm, Type baseType)
        {
            // IsSubclassOf includes indirect subclasses but excludes the base type itself and
            // interface implementers.
            return asm.DefinedTypes
                .Where(typeInfo => typeInfo.IsSubclassOf(baseType))
                .ToList();
        }

        public IEnumerable<Type> GetDerivedTypesFromBaseType(Type baseType)
        {
            HashSet<Type> typeInfoArray;
            if(typeInfoCache.TryGetValue(baseType, out typeInfoArray))
            {
                return typeInfoArray;
            }

            return new HashSet<Type>();
        }
    }
}
