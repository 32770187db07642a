using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Reflection;
using Telveria.Common.INI;

namespace Telveria.Common.XML
{
    /// <summary>
    /// Базовый класс XML-хранилища
    /// </summary>
    public class XMLBase<T>
    {
        /// <summary>
        /// Описатель XML-контента
        /// </summary>
        protected MyXmlNode _Node;
        /// <summary>
        /// Идентификатор xml-бъекта
        /// </summary>
        private T _ID;
        /// <summary>
        /// Список типов для динамического создания xml-данных
        /// </summary>
        private static List<System.Type> _TypeList;
        /// <summary>
        /// Атрибуты соответствующие параметрам <see cref="_TypeList"/>
        /// </summary>
        private static List<XMLBaseAttribute> _AbbribList;
        /// <summary>
        /// Внутренний список вложенных xml-тегов
        /// </summary>
        protected List<XMLBase<T>> _vbXTree = new List<XMLBase<T>>();
        /// <summary>
        /// Конструктор по умолчанию: для классов без своего конструктора (012 vbXXMLData), которым Create задаёт узел и идентификатор
        /// </summary>
        public XMLBase() { }
        /// <summary>
        /// Стандартный контруктор с XML-контентом в виде <see cref="MyXmlNode"/>
        /// </summary>
        /// <param name="id">Идентификатор xml-объекта</param>
        /// <param name="node">XML-контент</param>
        public XMLBase(T id, MyXmlNode node)
        {
            _ID = id;
            _Node = node;
            Setup();
        }
        /// <summary>
        /// Стандартный пустой контруктор с именем тега идентификации
        /// </summary>
        /// <param name="id">Идентификатор xml-объекта</param>
        /// <param name="idTag">Имя тега для идентификации xml-объекта</param>
        public XMLBase(T id, string idTag)
        {
            _ID = id;
            _Node = new MyXmlNode(idTag);
            Setup();
        }
        /// <summary>
        /// Конструктор создания из довольно неоднозначного XMLка без заголовка вроде `<tag>...</tag>`
        /// </summary>
        /// <param name="xmlData">Текстовые данные xml-данных в виде `<tag>...</tag>`</param>
        /// <param name="id">Идентификатор</param>
        /// <param name="idTag">Имя тега для идентификации</param>
        public XMLBase(string xmlData, T id, string idTag)
        {
            _ID = id;
            MemoryStream bb = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlData));
            XmlIni ini = new XmlIni(bb, false);
            bb.Dispose();
            _Node = ini[idTag];
            Load();
            Setup();
        }
        /// <summary>
        /// Загрузка <see cref="_Node"/> в качестве вложенных xml-данных 
        /// </summary>
        private void Load()
        {
            if (_Node != null)
            {
                List<MyXmlNode> list = _Node.Nodes;
                {
                    int kk;
                    int k_max = list.Count;

                    for (kk = 0; kk < k_max; kk++)
                    {
                        XMLBase<T> obj = Create(list[kk]);
                        if (obj != null)
                            AddDirect(obj);
                    }
                }
            }
        }
        /// <summary>
        /// Переопределяемая процедура для модернизации объекта после его создания
        /// </summary>
        public virtual void Setup()
        {
        }
        /// <summary>
        /// Функция определения валидного xml-тега
        /// </summary>
        /// <typeparam name="T1">Идентификатор объекта</typeparam>
        /// <param name="lab">Имя тега</param>
        /// <returns>TRUE - если указанный тег поддерживается для преобразования в объект</returns>
        public static bool IsXMLBase<T1>(string lab)
        {
            if (_TypeList == null)
            {
                List<Assembly> al = new List<Assembly>();
                al.Add(Assembly.GetEntryAssembly());
                al.Add(Assembly.GetCallingAssembly());
                al.Add(Assembly.GetExecutingAssembly());

                ReflectionHelper.LocateAttribute<XMLBaseAttribute>(al, ref _TypeList, ref _AbbribList);
            }
            // создаем объект по тексту
            int kk;
            int k_max = _AbbribList.Count;

            lab = lab.ToLower();
            Type ty = typeof(T1);
            for (kk = 0; kk < k_max; kk++)
                if (_AbbribList[kk].IDType == ty && 
                    string.Compare(lab, _AbbribList[kk].XmlLabelName, false) == 0)
                    return true;
            return false;
        }
        /// <summary>
        /// Создание xml-объекта по заданному XML-описанию
        /// </summary>
        /// <param name="xml">Исходный XML-контент</param>
        /// <returns>Созданный по указанному XMLуобъект или NULL</returns>
        public static XMLBase<T> Create(MyXmlNode xml)
        {
            if (_TypeList == null)
            {
                // одиночная инициализация ассемблера
                List<Assembly> al = new List<Assembly>();
                al.Add(Assembly.GetEntryAssembly());
                al.Add(Assembly.GetCallingAssembly());
                al.Add(Assembly.GetExecutingAssembly());

                ReflectionHelper.LocateAttribute<XMLBaseAttribute>(al, ref _TypeList, ref _AbbribList);
            }
            XMLBase<T> retvalue = null;
            // ищем по типу и xml-метке объекта
            // создаем объект по тексту
            int kk;
            int k_max = _AbbribList.Count;

            string lab = xml.Label.ToLower();
            Type ty = typeof(T);
            for (kk = 0; kk < k_max; kk++)
                if (_AbbribList[kk].IDType == ty && string.Compare(lab, _AbbribList[kk].XmlLabelName, false) == 0)
                {
                    Type cl = _TypeList[kk];
                    retvalue = ReflectionHelper.Create<XMLBase<T>>(cl,
                                    xml);
                    if (retvalue == null)
                        retvalue = Adopt(ReflectionHelper.Create<XMLBase<T>>(cl), xml);
                    break;
                }
            // a tag no class is made for stays in the tree as a plain node (its texts and attributes are read)
            if (retvalue == null)
                retvalue = Adopt(new XMLBase<T>(), xml);
            // загрузка если создан (наследуется)
            if (retvalue != null)
                retvalue.Load();
            return retvalue;
        }
        /// <summary>
        /// Gives an object made by its default constructor its XML node, and the identifier named as its tag
        /// </summary>
        private static XMLBase<T> Adopt(XMLBase<T> obj, MyXmlNode xml)
        {
            if (obj == null)
                return null;
            obj._Node = xml;
            if (typeof(T).IsEnum && Enum.IsDefined(typeof(T), xml.Label))
                obj._ID = (T)Enum.Parse(typeof(T), xml.Label);
            obj.Setup();
            return obj;
        }
        #region PUBLIC MEMBERS AND FUNCTIONS

        #region КОНТЕНТ
        /// <summary>
        /// Функция доступа к вложенному по порядковому номеру
        /// </summary>
        /// <param name="pos">Порядковый номер</param>
        /// <returns>Контент по порядковому номеру</returns>
        public XMLBase<T> this[int pos]
        {
            get
            {
                return _vbXTree[pos];
            }
        }
        /// <summary>
        /// Доступ к прямому XML-контенту объекта
        /// </summary>
        public MyXmlNode XMLNode { get { return _Node; } }
        /// <summary>
        /// The nested objects of an identifier
        /// </summary>
        public List<XMLBase<T>> this[T id]
        {
            get { return _vbXTree.FindAll(delegate(XMLBase<T> item) { return Equals(item.ID, id); }); }
        }
        /// <summary>
        /// The value of an attribute; with no such attribute, the nested objects that have an attribute of that
        /// value (a list holding null when none has)
        /// </summary>
        public dynamic this[string name]
        {
            get
            {
                MyXmlNode attribute = _Node.Attribute[name, false];
                if (attribute != null)
                    return attribute.Value;
                List<XMLBase<T>> list = _vbXTree.FindAll(delegate(XMLBase<T> item) {
                    foreach (MyXmlNode value in item._Node.Attribute.Nodes)
                        if (value.Value == name)
                            return true;
                    return false;
                });
                if (list.Count == 0)
                    list.Add(null);
                return list;
            }
            set { _Node.Attribute[name, true].Value = Convert.ToString(value); _Node.Changed = true; }
        }
        /// <summary>
        /// The nested objects of an identifier, as their class
        /// </summary>
        public List<T1> ToList<T1>(T id) where T1 : XMLBase<T>
        {
            return this[id].ConvertAll(delegate(XMLBase<T> item) { return item as T1; });
        }
        /// <summary>
        /// The nested objects
        /// </summary>
        public List<XMLBase<T>> Children { get { return _vbXTree; } }
        /// <summary>
        /// The nested objects
        /// </summary>
        protected List<XMLBase<T>> childList { get { return _vbXTree; } }
        /// <summary>
        /// The text of the node
        /// </summary>
        public string Tag { get { return _Node.Value; } }
#endregion 

#region ИДЕНТИФИКАТОР
        /// <summary>
        /// Идентификатор объекта
        /// </summary>
        public T ID
        {
            get { return this._ID; }
        }
        #endregion 

        #region СВОЙСТВА И ФУНКЦИИ дерева
        /// <summary>
        /// Прямое добаление вложенного для загрузки с диска - только нетипизированные объекты (Не хранятся в XML)
        /// </summary>
        /// <param name="newNode">Добавляемый вложенный объект</param>
        private void AddDirect(XMLBase<T> newNode)
        {
            _vbXTree.Add(newNode);
        }
        /// <summary>
        /// Доступ к вложенным xml-объектам
        /// </summary>
        public List<XMLBase<T>> vbXTree
        {
            get
            {
                return this._vbXTree; 
            }
        }
        /// <summary>
        /// Доступ к списку объектов определенного типа
        /// </summary>
        /// <typeparam name="T1">Определенный тип</typeparam>
        /// <returns>Возвращает объекты указанного типа</returns>
        public List<T1> GetList<T1>() where T1:XMLBase<T>
        {
            List<T1> list = new List<T1>();

            int kk;
            int k_max = _vbXTree.Count;

            for (kk = 0; kk < k_max; kk++)
                if (_vbXTree[kk] is T1)
                    list.Add((T1)_vbXTree[kk]);
            return list;
        }
        /// <summary>
        /// Внешнее добаление вложенного xml-объекта
        /// </summary>
        /// <param name="newNode">Добавляемый вложенный объект</param>
        public void Add(XMLBase<T> newNode)
        {
            _Node.Nodes.Add(newNode._Node);
            _Node.Changed = true;
            _vbXTree.Add(newNode);
        }
        /// <summary>
        /// Внешнее добаление вложенного объекта в указанную позицию
        /// </summary>
        /// <param name="pos">Порядковый номер добавления в списке</param>
        /// <param name="newNode">Добавляемый объект</param>
        public void Insert(int pos, XMLBase<T> newNode)
        {
            // ВНИМАНИЕ ЭТО НЕ ИМЕЕТ ОТНОСИТЕЛЬНО L, ТК МОГУТ БЫТЬ ТЕГИ НЕ ДЛЯ XML!!!
            int real_pos = pos;

            int kk;
            int k_max = _Node.Nodes.Count;
            for (kk = 0; kk < k_max && kk < real_pos + 1; kk++)
                if (!_vbXTree.Exists(delegate(XMLBase<T> item) { return ReferenceEquals(item._Node, _Node.Nodes[kk]); }))
                {
                    real_pos++;
                }
            _Node.Nodes.Insert(real_pos, newNode._Node);
            _Node.Changed = true;
            _vbXTree.Insert(pos, newNode);
        }
        /// <summary>
        /// Удаление вложенного xml-объекта
        /// </summary>
        /// <param name="newNode">Удаляемый объект</param>
        /// <returns>TRUE - если объект удален</returns>
        public bool Remove(XMLBase<T> newNode)
        {
            if (newNode != null)
            {
                if (_vbXTree.Remove(newNode))
                {
                    bool result = _Node.Nodes.Remove(newNode._Node);
                    _Node.Changed = true;
                    return result;
                }
                else
                {
                    int kk;
                    int k_max = _vbXTree.Count;

                    for (kk = 0; kk < k_max; kk++)
                        if (_vbXTree[kk].Remove(newNode))
                            return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Безопасная замена одного объекта на другой в списке
        /// </summary>
        /// <param name="oldNode">Старый объект для удаления</param>
        /// <param name="newNode">Новый объект для добавления на место старого</param>
        /// <returns>TRUE - если объект заменен</returns>
        public bool Replace(XMLBase<T> oldNode, XMLBase<T> newNode)
        {
            if (newNode != null)
            {
                int pos = _vbXTree.LastIndexOf(oldNode);
                if (pos >= 0)
                {
                    Insert(pos, newNode);
                    Remove(oldNode);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Функция поиска объекта-хранителя вложенного
        /// </summary>
        /// <param name="newNode">Объект для поиска местоположения</param>
        /// <returns>Объект хранитель указанного объекта или NULL</returns>
        public XMLBase<T> Parent(XMLBase<T> newNode)
        {
            if (newNode != null)
            {
                if (_vbXTree.LastIndexOf(newNode) >= 0)
                    return this;
                {
                    int kk;
                    int k_max = _vbXTree.Count;
                    for (kk = 0; kk < k_max; kk++)
                    {
                        XMLBase<T> found = _vbXTree[kk].Parent(newNode);
                        if (found != null)
                            return found;
                    }
                }
            }
            return null;
        }
#endregion 

#endregion 
    }
}
