// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): an OFML article instance, its database entity and properties.
using System;
using System.Collections.Generic;

namespace X3g.Plugin
{
    public interface IOfmlArticleInstance
    {
        bool IsValid { get; }

        /// <summary>The article's root object in the OFML scene.</summary>
        IOfmlObject RootObject { get; }

        IOfmlObject SelectedObject { get; }

        /// <summary>Selects <paramref name="obj"/>, which must be a selectable object of this article.</summary>
        bool SetSelectedObject(IOfmlObject obj);

        PropertyProvider PropertyProvider { get; }

        long MainEntityId { get; }
    }

    /// <summary>The properties of an article; raises <see cref="PropertiesChanged"/> when they change.</summary>
    public class PropertyProvider
    {
        public event EventHandler<PropertiesChangedEventArgs> PropertiesChanged;

        public void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, new PropertiesChangedEventArgs());
        }
    }

    public class PropertiesChangedEventArgs : EventArgs
    {
    }

    /// <summary>An entity of the host's planning database; entities are found by id.</summary>
    public class DbEntity
    {
        private static readonly Dictionary<long, DbEntity> _Entities = new Dictionary<long, DbEntity>();
        private static long _LastId;

        private readonly PropertyProvider _PropertyProvider = new PropertyProvider();

        public DbEntity()
        {
            Id = ++_LastId;
            _Entities[Id] = this;
        }

        public long Id { get; }

        public static DbEntity FromId(long entityId) => _Entities.TryGetValue(entityId, out var entity) ? entity : null;

        public PropertyProvider GetPropertyProvider() => _PropertyProvider;
    }
}
