// Stand-in for the translation data providers: only the members the program uses.
namespace Zaldaro.Analysis.DataProviders.Translation
{
    public interface ITextTranslationProvider { bool IsEnabled { get; } }
    public class TextTranslationProvider : ITextTranslationProvider { public bool IsEnabled => false; }
    public interface ITranslationMessageBusClient { }
    public class TranslationMessageBusClient : ITranslationMessageBusClient, Zaldaro.Messaging.IMessageBusClient
    {
        public void SubscribeToEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
        public void UnsubscribeFromEvents(Zaldaro.Messaging.IMessageBus messageBus) { }
    }

    public interface ITranslatorProvider
    {
        void RegisterTranslator<TIn, TOut>(System.Type owner, global::Zaldaro.Utilities.Translation.ITranslator<TIn, TOut> translator);
    }

    /// <summary>Keeps the translators registered for each owner type.</summary>
    public class TranslatorProvider : ITranslatorProvider
    {
        public System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.List<object>> Translators { get; } = new System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.List<object>>();

        public void RegisterTranslator<TIn, TOut>(System.Type owner, global::Zaldaro.Utilities.Translation.ITranslator<TIn, TOut> translator)
        {
            if (!Translators.TryGetValue(owner, out var list))
                Translators[owner] = list = new System.Collections.Generic.List<object>();
            list.Add(translator);
        }
    }

    public class CompleteHitTranslator : global::Zaldaro.Utilities.Translation.ITranslator<System.Collections.Generic.IEnumerable<global::Zaldaro.Analysis.DataProviders.DateTimeFormat.ICompleteHit>, System.Collections.Generic.IEnumerable<global::Zaldaro.Analysis.DataProviders.DateTimeFormat.ICompleteHit>>
    {
        public CompleteHitTranslator(global::Zaldaro.Utilities.DateTimeFormat.IDateTimeFormatProvider dateTimeFormatProvider, global::Zaldaro.Analysis.DataProviders.DateTimeFormat.IDateTimeFragmentsValueProvider fragmentsValueProvider) { }
    }
}
