/*
 * Gives each event subclass a description template that is looked up in a resource manager by
 * culture, cached, and used to format the event. ToString and DescriptionTemplate pick a culture,
 * falling back to the current thread culture. They then get an AdvancedStringFormat built from the
 * localized text and format this instance with it. All events share two static caches: raw
 * resource strings keyed by culture and resource name, and built templates keyed by culture and
 * runtime type. Subclasses only supply the resource name through GetDescriptionTemplate.
 */
using RENLABEX.CloudFlex.Backend.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;
using System.Threading;
using System.Web.Script.Serialization;

namespace RENLABEX.CloudFlex.Models
{
    [Serializable(), DataContract]
    public abstract class AbstractEvent {
        /// <summary>
        /// Always resolved for the current thread culture.
        /// </summary>
        [ScriptIgnore]
        public AdvancedStringFormat DescriptionTemplate {
            get { return this.GetAdvancedStringFormatDescriptionTemplate(); }
        }

        /// <summary>
        /// Uses the runtime type, so each concrete subclass reports its own full name rather than
        /// AbstractEvent.
        /// </summary>
        public string EventType {
            get { return this.GetType().FullName; }
        }

        public string ToString(System.Globalization.CultureInfo lang = null)
        {
            return this.GetAdvancedStringFormatDescriptionTemplate(lang).Format(this);
        }

        /// <summary>
        /// The returned string is used as a resource name passed to
        /// GetDescriptionTemplateLocalized, not as the template text itself.
        /// </summary>
        protected abstract string GetDescriptionTemplate();

        private static ResourceManager _rm = new System.Resources.ResourceManager("RENLABEX.CloudFlex.Resources.Global.Events", typeof(RENLABEX.CloudFlex.Resources.Events).Assembly);
        private static ConcurrentDictionary<System.Globalization.CultureInfo, ConcurrentDictionary<Type, AdvancedStringFormat>> _descriptionTemplates = new ConcurrentDictionary<System.Globalization.CultureInfo, ConcurrentDictionary<Type, AdvancedStringFormat>>();
        private static ConcurrentDictionary<System.Globalization.CultureInfo, ConcurrentDictionary<string, string>> _resources = new ConcurrentDictionary<System.Globalization.CultureInfo, ConcurrentDictionary<string, string>>();

        private string GetDescriptionTemplateLocalized(string resourceName, System.Globalization.CultureInfo lang = null)
        {
            if (lang == null)
            {
                lang = Thread.CurrentThread.CurrentCulture;
            }

            // Double-checked pattern: the unlocked check skips the lock once the culture is
            // present, and the recheck inside the lock makes sure only one inner dictionary is
            // added per culture.
            if (!_resources.ContainsKey(lang))
            {
                lock (_resources)
                {
                    if (!_resources.ContainsKey(lang))
                    {
                        _resources.TryAdd(lang, new ConcurrentDictionary<string, string>());
                    }
                }
            }
            if (!_resources[lang].ContainsKey(resourceName))
            {
                lock (_resources)
                {
                    if (!_resources[lang].ContainsKey(resourceName))
                    {
                        // Whatever GetString returns for this culture is cached, so later lookups
                        // of the same name and culture never reach the resource manager again.
                        _resources[lang].TryAdd(resourceName, _rm.GetString(resourceName, lang));
                    }
                }
            }
            return _resources[lang][resourceName];
        }

        private AdvancedStringFormat GetAdvancedStringFormatDescriptionTemplate(System.Globalization.CultureInfo lang = null)
        {
            if (lang == null)
            {
                lang = Thread.CurrentThread.CurrentCulture;
            }

            if (!_descriptionTemplates.ContainsKey(lang))
            {
                lock (_descriptionTemplates)
                {
                    if (!_descriptionTemplates.ContainsKey(lang))
                    {
                        _descriptionTemplates.TryAdd(lang, new ConcurrentDictionary<Type, AdvancedStringFormat>());
                    }
                }
            }
            // Keyed by runtime type so each subclass gets its own template per culture; both this
            // lock and the one above use the same _descriptionTemplates object.
            if (!_descriptionTemplates[lang].ContainsKey(this.GetType()))
            {
                lock (_descriptionTemplates)
                {
                    if (!_descriptionTemplates[lang].ContainsKey(this.GetType()))
                    {
                        // Chains the lookups: the subclass's resource name, then its localized
                        // text, then the parsed format object that is stored for reuse.
                        _descriptionTemplates[lang].TryAdd(this.GetType(), new AdvancedStringFormat(this.GetDescriptionTemplateLocalized(this.GetDescriptionTemplate(), lang)));
                    }
                }
            }
            return _descriptionTemplates[lang][this.GetType()];
        }
    }
}
