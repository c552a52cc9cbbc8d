/*
 * Holds the in-memory lists of options and option categories and keeps their values in step with
 * the HerkulesSys store and with other running instances. The constructor subscribes to
 * option-update network messages and registers the default options, so a Kernel instance with its
 * network manager must exist first. LoadDataValues reads each option's value for the current
 * application, computer, user, branch and terminal ids. While it runs, the LoadingDataValues flag
 * stops option_OnValueChanged from writing the freshly loaded values straight back. Outside a
 * load, any value change is persisted at once, and SendOptionUpdatedMessage lets peers know so
 * they can reload.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Rallerel.Herkules.Dal.HerkulesSys;
using Rallerel.Herkules.SharedInterfaces.Misc;
using Rallerel.Herkules.SharedInterfaces.Network;
using Rallerel.Herkules.SharedInterfaces.Options;
namespace Rallerel.Herkules.Kernel.Options
{
   /// <summary>
   /// Bietet eine Einschnittstelle auf die Optionen.
   /// </summary>
   public class OptionManager : IOptionManager
   {
      /// <summary>
      /// Used both as the subscribed message type and as the MessageType of outgoing updates, so
      /// sender and receiver must agree on this exact string.
      /// </summary>
      public const string NETWORK_MESSAGE_OPTIONSMANAGER_OPTIONUPDATED = "NETWORK_MESSAGE_OPTIONSMANAGER_OPTIONUPDATED";

      public event EventHandler OnStartedLoadingDataValues;
      public event EventHandler OnFinishedLoadingDataValues;

      private Guid _CurrentApplicationId;
      private Guid _CurrentComputerId;
      private Guid _CurrentTerminalId;
      private Guid _CurrentUserId;
      private Guid _CurrentBranchId;
      /// <summary>
      /// Random per instance; sent in every update header so the handler can ignore messages this
      /// instance sent itself.
      /// </summary>
      private Guid _optionManagerInstanceId = Guid.NewGuid();
      /// <summary>
      /// Backs LoadingDataValues; it is set for the duration of LoadDataValues.
      /// </summary>
      private bool _loadingDataValues = false;
      private List<OptionCategorie> _optionCategories = new List<OptionCategorie>();
      private List<Option> _options = new List<Option>();
      /// <summary>
      /// Initialisiert eine Instanz der Klasse OptionManager.
      /// </summary>
      public OptionManager()
      {
         Kernel.Instance.NetworkCommunicationsManager.SubscribeToMessageType(NETWORK_MESSAGE_OPTIONSMANAGER_OPTIONUPDATED,new MessageRecievedEventHandler(NetworkMessageHandler));
         RegisterDefaultOptions();
      }

      private void NetworkMessageHandler(object sender,MessageRecievedEventArgs ea)
      {
         NetworkMessageHelper helper = new NetworkMessageHelper(ea.Message);
         // Messages whose header carries this instance's own id are dropped, so a local change
         // does not trigger a reload of itself.
         if (new Guid(helper.ReadHeaderEntry("OptionManagerInstanceId")) != OptionManagerInstanceId)
         {
            switch (ea.Message.MessageType)
            {
               case NETWORK_MESSAGE_OPTIONSMANAGER_OPTIONUPDATED :
                  switch ((OptionType)Enum.Parse(typeof(OptionType),helper.ReadBodyEntry("OptionType")))
                  {
                     // Global updates reload every option regardless of the BranchId sent in the
                     // body; option types without a case here, such as terminal and user options,
                     // are ignored.
                     case OptionType.GlobalOption :
                        LoadDataValues();
                        break;
                     case OptionType.ComputerOption :
                        Guid ComputerId = new Guid(helper.ReadBodyEntry("ComputerId"));
                        // Computer updates reload only on the computer the change was made for;
                        // e.g. an update for computer A is ignored on computer B.
                        if (ComputerId == Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId)
                        {
                           LoadDataValues();
                        }
                        break;
                  }
                  break;
            }
         }
      }
      public Guid OptionManagerInstanceId
      {
         get
         {
            return _optionManagerInstanceId;
         }
         // Overwriting the id changes which incoming messages count as self-sent; two instances
         // sharing an id would ignore each other.
         set
         {
            _optionManagerInstanceId = value;
         }
      }

      public void SendOptionUpdatedMessage(Guid optionId,OptionType optionType,object LinkedId)
      {
         NetworkMessage message = new NetworkMessage();
         message.MessageType = NETWORK_MESSAGE_OPTIONSMANAGER_OPTIONUPDATED;
         NetworkMessageHelper helper = new NetworkMessageHelper(message);
         helper.AppendHeaderEntry("OptionManagerInstanceId",OptionManagerInstanceId);
         helper.AppendBodyEntry("OptionId",optionId);
         helper.AppendBodyEntry("OptionType",optionType);
         // The body key for LinkedId depends on the option type; e.g. a ComputerOption with a
         // computer Guid adds a ComputerId entry, which is what the receiving handler compares
         // with its active computer.
         switch (optionType)
         {
            case OptionType.GlobalOption :
               helper.AppendBodyEntry("BranchId",LinkedId);
               break;
            case OptionType.ComputerOption :
               helper.AppendBodyEntry("ComputerId",LinkedId);
               break;
            case OptionType.TerminalOption :
               helper.AppendBodyEntry("TerminalId",LinkedId);
               break;
            case OptionType.UserOption :
               helper.AppendBodyEntry("UserId",LinkedId);
               break;
         }
         // Sent to the multicast group set on the kernel's network manager, where the other
         // instances listen.
         Network.NetworkCommunicationsManager network = (Network.NetworkCommunicationsManager)Kernel.Instance.NetworkCommunicationsManager;
         network.SendMulticastMessage(network.McastAddress,network.LocalIPAddr,network.McastPort,message);
      }

      /// <summary>
      /// Zeigt an ob gerade die vorhanden Optionswerte aus der Datenbank geladen werden.
      /// </summary>
      public bool LoadingDataValues
      {
         get
         {
            return _loadingDataValues;
         }
         set
         {
            _loadingDataValues = value;
            // The flag is stored before either event fires, so handlers already see the new state;
            // setting true raises the start event and false the finish event, even if the value
            // did not change.
            if (value && OnStartedLoadingDataValues != null)
            {
               OnStartedLoadingDataValues(this,new EventArgs());
            }
            else if (!value && OnFinishedLoadingDataValues != null)
            {
               OnFinishedLoadingDataValues(this,new EventArgs());
            }
         }
      }

      /// <summary>
      /// Die Id der aktuellen Applikation.
      /// </summary>
      public Guid CurrentApplicationId
      {
         get
         {
            // Guid.Empty means no override, so the id falls back to the kernel's application
            // environment; the same rule holds for the other Current ids below.
            if (_CurrentApplicationId != Guid.Empty)
            {
               return _CurrentApplicationId;
            }
            else
            {
               return Kernel.Instance.ApplicationEnvironment.ApplicationId;
            }
         }
         set
         {
            _CurrentApplicationId = value;
         }
      }
      /// <summary>
      /// Die Id des aktuellen Computers.
      /// </summary>
      public Guid CurrentComputerId
      {
         get
         {
            if (_CurrentComputerId != Guid.Empty)
            {
               return _CurrentComputerId;
            }
            else
            {
               return Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId;
            }
         }
         set
         {
            _CurrentComputerId = value;
            // Changing the computer, terminal, user or branch id reloads all option values for the
            // new combination; setting Guid.Empty restores the environment fallback and reloads as
            // well, while the application id setter does not reload.
            LoadDataValues();
         }
      }
      /// <summary>
      /// Die Id des aktuellen Terminals.
      /// </summary>
      public Guid CurrentTerminalId
      {
         get
         {
            if (_CurrentTerminalId != Guid.Empty)
            {
               return _CurrentTerminalId;
            }
            else
            {
               return Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId;
            }
         }
         set
         {
            _CurrentTerminalId = value;
            LoadDataValues();
         }
      }
      /// <summary>
      /// Die Id des aktuellen Benutzers.
      /// </summary>
      public Guid CurrentUserId
      {
         get
         {
            if (_CurrentUserId != Guid.Empty)
            {
               return _CurrentUserId;
            }
            else
            {
               return Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId;
            }
         }
         set
         {
            _CurrentUserId = value;
            LoadDataValues();
         }
      }
      /// <summary>
      /// Die Id der aktuellen Filiale.
      /// </summary>
      public Guid CurrentBranchId
      {
         get
         {
            if (_CurrentBranchId != Guid.Empty)
            {
               return _CurrentBranchId;
            }
            else
            {
               return Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId;
            }
         }
         set
         {
            _CurrentBranchId = value;
            LoadDataValues();
         }
      }
      public void LoadDataValues()
      {
         LoadingDataValues = true;
         // When the store is not in use, only the loading events fire and option values stay as
         // they are.
         if (DalHerkulesSys.UseHerkulesSys)
         {
            foreach (Option option in Options)
            {
               string value = DalHerkulesSys.GetOptionValue(option.OptionId,CurrentApplicationId,CurrentComputerId,CurrentUserId,CurrentBranchId,CurrentTerminalId);
               // An empty string means no stored value for these ids, so the option keeps its
               // current value.
               if (value != "")
               {
                  if (option.DataType != typeof(string) && option.DataType != typeof(Guid))
                  {
                     // Other types are converted through a public static Parse(string) found by
                     // reflection; e.g. DataType int and stored "42" call Int32.Parse("42") and
                     // yield a boxed 42. The target passed to Invoke is ignored for static
                     // methods.
                     MethodInfo method = option.DataType.GetMethod("Parse",new Type[] {typeof(string)});
                     if (method != null && method.IsStatic)
                     {
                        object datavalue = method.Invoke(this,new object[] {value});
                        if (option.Value != datavalue)
                        {
                           option.Value = datavalue;
                        }
                     }
                     else
                     {
                        // A type without such a Parse aborts the whole load with this exception,
                        // and later options are not loaded.
                        throw new Exception(string.Format("Die gespeicherte Option \"{0}\" konnte nicht geladen werden, da Sie einen ungültigen Datentypen (\"{1}\") verwendet! \nDie Methode \"static Parse(string)\" muss unterstützt werden!",option.Name,option.DataType.FullName));
                     }
                  }
                  else
                  {
                     if (option.DataType == typeof(string))
                     {
                        option.Value = value;
                     }
                     else
                     {
                        // Guid values are built with the Guid constructor, since the Parse(string)
                        // path is not used for Guid.
                        option.Value = new Guid(value);
                     }
                  }
               }
            }
         }

         LoadingDataValues = false;
      }
      public void StoreDataValues()
      {
         if (DalHerkulesSys.UseHerkulesSys)
         {
            // Program and branch records are written first, each only when its id is not
            // Guid.Empty, followed by categories and then options.
            if (Kernel.Instance.ApplicationEnvironment.ApplicationId != Guid.Empty) DalHerkulesSys.WriteProgramm(Kernel.Instance.ApplicationEnvironment.ApplicationId,Kernel.Instance.ApplicationEnvironment.ApplicationName);
            if (Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId != Guid.Empty) DalHerkulesSys.WriteFiliale(Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId,Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchName);
            foreach (OptionCategorie categorie in OptionCategories)
            {
               StoreOptionCategory(categorie.CategorieId);
            }

            foreach (Option option in Options)
            {
               // Only options whose definition write reports success get their default option type
               // and value written.
               if (DalHerkulesSys.WriteOption(option.OptionId,option.Name,option.DefaultValue,option.DataType,option.CategorieId))
               {
                  DalHerkulesSys.SetDefaultOptionsArt(option.OptionId,(int)option.DefaultOptionType);
                  // Values are stored for the kernel's application and the active computer, user,
                  // branch and terminal, not for the Current id overrides; when Value is the
                  // DefaultValue object, the stored value for those ids is dropped instead.
                  if (option.Value != option.DefaultValue)
                  {
                     DalHerkulesSys.SetOptionValue(option.OptionId,Kernel.Instance.Application.ApplicationId,Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId,Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId,Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId,Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId,option.Value);
                  }
                  else
                  {
                     DalHerkulesSys.DropOptionValue(option.OptionId,Kernel.Instance.Application.ApplicationId,Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId,Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId,Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId,Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId);
                  }
               }
            }
         }
      }
      public void StoreOptionValue(Guid optionId)
      {
         // The option is looked up in the kernel's OptionManager list, not in this instance's; an
         // unknown id writes nothing.
         Option option = Rallerel.Herkules.SharedInterfaces.Misc.GenericListExtensions.GetById(Kernel.Instance.OptionManager.Options,optionId);
         if (option != null)
         {
            if (DalHerkulesSys.UseHerkulesSys)
            {
               DalHerkulesSys.SetOptionValue(option.OptionId,Kernel.Instance.Application.ApplicationId,Kernel.Instance.ApplicationEnvironment.ActiveComputer.ComputerId,Kernel.Instance.ApplicationEnvironment.ActiveUser.UserId,Kernel.Instance.ApplicationEnvironment.ActiveBranch.BranchId,Kernel.Instance.ApplicationEnvironment.ActiveTerminal.TerminalId,option.Value);
            }
         }
      }
      private bool StoreOptionCategory(Guid categorieId)
      {
         OptionCategorie categorie = Rallerel.Herkules.SharedInterfaces.Misc.GenericListExtensions.GetById(OptionCategories,categorieId);
         bool createParent = false;
         bool result = false;
         bool parentStored = false;
         // Loops only to retry after a parent category was stored; e.g. category C whose parent P
         // is not yet stored fails once, P is stored recursively, and C is written on the second
         // pass.
         do
         {
            createParent = false;
            try
            {
               if (categorie != null)
               {
                  if (DalHerkulesSys.UseHerkulesSys)
                  {
                     result = DalHerkulesSys.WriteOptionsKategorie(categorie.CategorieId,categorie.Name,categorie.ParentCategorieId);
                  }
               }
            }
            catch(Exception E)
            {
               // Each parent is attempted at most once; if it cannot be stored, or the write still
               // fails after it was, a warning is logged and the loop ends with result false.
               if (categorie.ParentCategorieId != Guid.Empty && !parentStored)
               {
                  createParent = StoreOptionCategory(categorie.ParentCategorieId);
                  parentStored = createParent;
               }
               if (!createParent)
               {
                  Kernel.Instance.Logging.LogMessage(Rallerel.Herkules.SharedInterfaces.Logging.LogLevel.Warning,"Fehler beim Speichern einer Optionskategorie",E);
               }
            }
         }
         while(createParent);
         // Also false when the id is unknown or the store is not in use, since no write happens
         // then.
         return result;
      }

      /// <summary>
      /// Gibt eine Liste der im System registrierten Optionskategorien zurück.
      /// </summary>
      public List<OptionCategorie> OptionCategories
      {
         get
         {
            return _optionCategories;
         }
      }
      /// <summary>
      /// Die im System verfügbaren Optionen.
      /// </summary>
      public List<Option> Options
      {
         get
         {
            return _options;
         }
      }

      /// <summary>
      /// Tritt auf wenn eine neue Kategorie mit Optionen registriert wird.
      /// </summary>
      public event System.EventHandler OnOptionCategorieRegistered;
      /// <summary>
      /// Tritt auf wenn eine neue Option im System registriert wird.
      /// </summary>
      public event System.EventHandler OnOptionRegistered;
      /// <summary>
      /// Gibt die Option mit der angegebenen Id zurück, oder null,
      /// wenn die Option nicht existiert.
      /// </summary>
      public Option this[Guid optionId]
      {
         get
         {
            return GenericListExtensions.GetById(Options,optionId);
         }
      }

      public T GetOptionValue<T>(Guid optionId)
      {
         Option option = this[optionId];
         if (option != null)
         {
            // The cast unboxes or converts the stored object, so T must match the option's value
            // type; e.g. an option holding a boxed int read as long throws InvalidCastException,
            // and an unknown id returns default(T).
            return (T) option.Value;
         }
         else
         {
            return default(T);
         }
      }

      /// <summary>
      /// Registriert eine Option im System.
      /// </summary>
      /// <param name="option"></param>
      public void RegisterOption(Option option)
      {
         // Options without an id or with an empty name, and ids already registered, are ignored
         // without error or event.
         if (option.OptionId != Guid.Empty && option.Name != "")
         {
            if (GenericListExtensions.GetById(Options,option.OptionId) == null)
            {
               Options.Add(option);
               // From here on, every value change outside a load is written to the store through
               // option_OnValueChanged.
               option.OnValueChanged += new EventHandler(option_OnValueChanged);
               if (OnOptionRegistered != null)
               {
                  OnOptionRegistered(this,new EventArgs());
               }
            }
         }
      }
      /// <summary>
      /// Registriert eine Kategorie mit Optionen im System.
      /// </summary>
      /// <param name="categorie"></param>
      public void RegisterOptionCategorie(OptionCategorie categorie)
      {
         // A category whose id is already registered is ignored, so the first registration wins.
         if (GenericListExtensions.GetById(OptionCategories,categorie.CategorieId) == null)
         {
            OptionCategories.Add(categorie);
            if (OnOptionCategorieRegistered != null)
            {
               OnOptionCategorieRegistered(this,new EventArgs());
            }
         }
      }

      private void RegisterDefaultOptions()
      {
         OptionCategorie baseCategory = new OptionCategorie(new Guid("{B2A8D403-D703-4e9a-ACA1-A99296F6BD0A}"),"Standardeinstellungen");
         RegisterOptionCategorie(baseCategory);
         // Every default option is moved into the fixed base category, overriding whatever
         // CategorieId it came with.
         foreach (Option option in DefaultOptions.Instance())
         {
            option.CategorieId = baseCategory.CategorieId;
            RegisterOption(option);
         }
      }

      private void option_OnValueChanged(object sender,EventArgs e)
      {
         // Skipped during LoadDataValues so values just read from the store are not written back.
         if (!LoadingDataValues)
         {
            Option calledOption = (Option)sender;
            StoreOptionValue(calledOption.OptionId);
         }
      }
   }
}
