/*
 * Exposes lists of options and option categories, registers new ones with matching events, and
 * loads and stores their values. Loading has start and finish events plus a LoadingDataValues
 * flag. An option is looked up by id, or its value is read as type T. SendOptionUpdatedMessage
 * names an option, one OptionType scope (Global, Computer, Terminal or User) and a linked id.
 */
using System;
using System.Collections.Generic;

namespace Rallerel.Herkules.SharedInterfaces.Options
{
    public enum OptionType
    {
        GlobalOption,
        ComputerOption,
        TerminalOption,
        UserOption
    }

    public interface IOptionManager
    {
        void LoadDataValues();
        event EventHandler OnStartedLoadingDataValues;
        event EventHandler OnFinishedLoadingDataValues;

        void StoreDataValues();

        void RegisterOptionCategorie(OptionCategorie categorie);
        void RegisterOption(Option option);


        Option this[Guid optionId] { get;}

        T GetOptionValue<T>(Guid optionId);

        List<Option> Options { get;}
        List<OptionCategorie> OptionCategories { get;}

        event EventHandler OnOptionRegistered;
        event EventHandler OnOptionCategorieRegistered;

        bool LoadingDataValues { get; }

        void SendOptionUpdatedMessage(Guid optionId, OptionType optionType, object LinkedId);
    }
}
