/*
 * Keeps the game's managers as components on one persistent "GameManager" object, indexed by name,
 * and routes named messages to handlers. SendMessageCommand wraps a name and body in a Message and
 * hands it to the Controller. The Controller builds a fresh instance of the command type
 * registered for that name, then tells each view that listed the name. A name with no registered
 * command still reaches its views, and a name nobody registered does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Holds the managers by name and routes messages by name to their commands.
    /// </summary>
    public class Facade {
        /// <summary>
        /// Made once in the constructor, so the command and view registrations it holds last as
        /// long as the facade does.
        /// </summary>
        protected IController m_controller;
        private readonly Dictionary<string, object> m_Managers = new Dictionary<string, object>();
        private GameObject m_GameManager;

        protected Facade() {
            m_controller = new Controller();
        }

        /// <summary>
        /// The DontDestroyOnLoad object that carries the managers, made again once destroyed.
        /// </summary>
        protected GameObject AppGameManager {
            get {
                // Unity's null check is also true once the object has been destroyed, and its
                // managers went with it. Their entries are cleared before a new, empty object is
                // made, so GetManager returns null until they are added again.
                if (m_GameManager == null) {
                    m_Managers.Clear();
                    m_GameManager = new GameObject("GameManager");
                    UnityEngine.Object.DontDestroyOnLoad(m_GameManager);
                }
                return m_GameManager;
            }
        }

        public void RegisterCommand(string commandName, Type commandType) {
            m_controller.RegisterCommand(commandName, commandType);
        }

        public void SendMessageCommand(string message, object body = null) {
            m_controller.ExecuteCommand(new Message(message, body));
        }

        public T AddManager<T>(string typeName) where T : Component {
            // Each call adds a new component; reusing a name points the entry at the newest
            // component only.
            T manager = AppGameManager.AddComponent<T>();
            m_Managers[typeName] = manager;
            return manager;
        }

        /// <summary>
        /// The manager added under the name, or null.
        /// </summary>
        public T GetManager<T>(string typeName) where T : class {
            object manager;
            if (!m_Managers.TryGetValue(typeName, out manager)) {
                return null;
            }
            // The "as" cast gives null when the stored manager is not a T, the same answer as for
            // a missing name.
            return manager as T;
        }
    }

    /// <summary>
    /// Creates a command of the type registered for a message's name and runs it.
    /// </summary>
    public class Controller : IController {
        private readonly Dictionary<string, Type> m_commandMap = new Dictionary<string, Type>();
        private readonly Dictionary<IView, List<string>> m_viewCommandMap = new Dictionary<IView, List<string>>();

        public void RegisterCommand(string messageName, Type commandType) {
            // Registering a second type under the same name replaces the first.
            m_commandMap[messageName] = commandType;
        }

        public void RegisterViewCommand(IView view, string[] commandNames) {
            List<string> names;
            if (!m_viewCommandMap.TryGetValue(view, out names)) {
                names = new List<string>();
                m_viewCommandMap[view] = names;
            }
            foreach (string name in commandNames) {
                // Duplicates are skipped, so a view gets a message once however often it registers
                // its name.
                if (!names.Contains(name)) names.Add(name);
            }
        }

        /// <summary>
        /// The registered command runs first, then every view registered for the name gets the message.
        /// </summary>
        public void ExecuteCommand(IMessage message) {
            Type commandType;
            if (m_commandMap.TryGetValue(message.Name, out commandType)) {
                // A new command object is made per message, so instance fields never carry over
                // between messages. The type needs a public parameterless constructor, and a type
                // that is not an ICommand throws here.
                ICommand command = (ICommand)Activator.CreateInstance(commandType);
                command.Execute(message);
            }
            // The loop walks a copy, so a view's OnMessage may register or remove view commands
            // without breaking it. Views are told only after the command has run.
            foreach (KeyValuePair<IView, List<string>> pair in new List<KeyValuePair<IView, List<string>>>(m_viewCommandMap)) {
                if (pair.Value.Contains(message.Name)) {
                    pair.Key.OnMessage(message);
                }
            }
        }

        public void RemoveCommand(string messageName) {
            m_commandMap.Remove(messageName);
        }

        public void RemoveViewCommand(IView view, string[] commandNames) {
            List<string> names;
            if (m_viewCommandMap.TryGetValue(view, out names)) {
                foreach (string name in commandNames) names.Remove(name);
                // A view with no names left is dropped, so the map holds only views that listen
                // for something.
                if (names.Count == 0) m_viewCommandMap.Remove(view);
            }
        }

        public bool HasCommand(string messageName) {
            return m_commandMap.ContainsKey(messageName);
        }
    }

    public class Message : IMessage {
        public Message(string name, object body = null, string type = null) {
            Name = name;
            Body = body;
            Type = type;
        }

        public string Name { get; private set; }
        public object Body { get; set; }
        public string Type { get; set; }

        public override string ToString() {
            return string.Format("Message {0} ({1}): {2}", Name, Type, Body);
        }
    }
}
