/*
 * Keeps a shared, two-level lookup of form factories: the outer table is keyed by DisplayType and
 * each inner table by factory Guid. LoadPresentationLayers scans BasePath for files ending in
 * LayerSuffix and loads each as an assembly. It then registers every public class named by the
 * assembly's UserInterfaceLayerAttribute that implements IFormFactory, under the factory's own id
 * and display type. The indexer resolves a Guid only within the table of the current DisplayType,
 * so a factory is found only while DisplayType matches the type it was registered under.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using Rallerel.Herkules.SharedInterfaces.Factorys;
using Rallerel.Herkules.SharedInterfaces.Attributes;
namespace Rallerel.Herkules.Kernel.Factorys
{
   /// <summary>
   /// Verwaltet die registrierten FormFactorys.
   /// </summary>
   public class FormFactoryManager : IFormFactoryManager
   {
      private DisplayType _displayType = DisplayType.App;
      /// <summary>
      /// Static, so every FormFactoryManager instance reads and writes the same registrations; its
      /// values are inner Hashtables keyed by factory Guid.
      /// </summary>
      private static Hashtable FormFactorys = new Hashtable();
      private string sBasePath;
      private string sLayerSuffix;

      /// <summary>
      /// Initialisiert eine Instanz der Klasse FormFactoryManager.
      /// </summary>
      public FormFactoryManager()
      {
         // Defaults to a Gui subfolder beside the kernel assembly; with assembly directory D and
         // suffix "dll", LoadPresentationLayers scans D\Gui for "*.dll".
         BasePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Gui");
         LayerSuffix = "dll";
      }
      /// <SUMMARY>
      /// Gibt die FormFactory mit der angegebenen Id im aktuellen Design zurück.
      /// </SUMMARY>
      public IFormFactory this[Guid factoryId]
      {
         get 
         {
            Hashtable table = (Hashtable)FormFactorys[DisplayType];
            // A missing inner table means nothing was registered for the current display type; a
            // known type with an unknown id instead returns null, since a Hashtable lookup of an
            // absent key yields null.
            if (table != null)
            {
               return (IFormFactory) table[factoryId];
            }
            else
            {
               throw new Exception("Die Angegebene Formfactory existiert nicht im aktuellen Design!");
            }
         }
      }
      /// <SUMMARY>
      /// Gibt den aktuell verwendeten Typ wurück.
      /// </SUMMARY>
      public DisplayType DisplayType
      {
         get 
         {
            return _displayType;
         }
         set
         {
            _displayType = value;
         }
      }
      /// <SUMMARY>
      /// Registriert eine FormFactory im FormFactoryManager.
      /// </SUMMARY>
      public void RegisterFormFactory(IFormFactory factory,Guid factoryId,DisplayType type)
      {
         Hashtable hash = (Hashtable)FormFactorys[type];
         if (hash == null)
         {
            hash = new Hashtable();
            FormFactorys.Add(type,hash);
         }
         // Hashtable.Add throws ArgumentException when the same id is registered twice for one
         // display type.
         hash.Add(factoryId,factory);
      }
      /// <SUMMARY>
      /// Gibt den aktuellen Basispfad für die Module zurück oder legt diesen fest.
      /// </SUMMARY>
      public string BasePath
      {
         get 
         {
            return this.sBasePath;
         }
         set 
         {
            this.sBasePath = value;
         }
      }
      /// <SUMMARY>
      /// Gibt das aktuelle Erweiterungssuffix für Module zurück oder legt dieses fest.
      /// </SUMMARY>
      public string LayerSuffix
      {
         get 
         {
            return this.sLayerSuffix;
         }
         set 
         {
            this.sLayerSuffix = value;
         }
      }

      public void LoadPresentationLayers()
      {
         // A missing folder is not an error; nothing is loaded.
         if (Directory.Exists(BasePath))
         {
            foreach (string filename in Directory.GetFiles(BasePath,"*." + LayerSuffix))
            {
               LoadPresentationLayer(filename);
            }
         }
      }

      public void LoadPresentationLayer(string presentationLayerName)
      {
         try
         {
            // Files that are not loadable .NET assemblies raise BadImageFormatException and are
            // skipped by the catch below; other load or activation errors propagate to the caller.
            Assembly AssemblyLoaded = Assembly.LoadFrom(presentationLayerName);
            object[] attributes = AssemblyLoaded.GetCustomAttributes(typeof(UserInterfaceLayerAttribute),true);
            if (attributes.Length > 0)
            {
               foreach (UserInterfaceLayerAttribute UserInterfaceLayerDeclaration in attributes)
               {
                  Type UserInterfaceLayerType = AssemblyLoaded.GetType(UserInterfaceLayerDeclaration.UserInterfaceLayerTypeName);
                  // GetInterface matches by interface name, so the type must implement an
                  // interface named IFormFactory; a type name the assembly does not contain yields
                  // null and is skipped.
                  if (UserInterfaceLayerType != null && UserInterfaceLayerType.IsPublic && UserInterfaceLayerType.IsClass && UserInterfaceLayerType.GetInterface("IFormFactory") != null)
                  {
                     IFormFactory factory = (IFormFactory) Activator.CreateInstance(UserInterfaceLayerType);
                     RegisterFormFactory(factory,factory.FactoryId,factory.DisplayType);
                  }
               }
            }
         }
         catch (BadImageFormatException)
         {
         }

      }
   }
}
