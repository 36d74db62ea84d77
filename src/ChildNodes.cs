using System.Collections;

namespace Esprima.Ast;

/// <summary>
/// The children of a node, in the order that its NextChildNode gives them.
/// </summary>
public readonly struct ChildNodes : IEnumerable<Node>
{
    private readonly Node _parentNode;

    internal ChildNodes(Node parentNode)
    {
        _parentNode = parentNode;
    }

    public Enumerator GetEnumerator() => new Enumerator(_parentNode);

    IEnumerator<Node> IEnumerable<Node>.GetEnumerator() => GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// Keeps the walk's position; a node's NextChildNode calls one of the MoveNext helpers with its
    /// children, and the helper returns the child at that position, or null once the walk is over.
    /// </summary>
    public struct Enumerator : IEnumerator<Node>
    {
        private readonly Node _parentNode;
        private int _position;
        private Node? _current;

        internal Enumerator(Node parentNode)
        {
            _parentNode = parentNode;
            _position = 0;
            _current = null;
        }

        public Node Current => _current!;

        object IEnumerator.Current => Current;

        public bool MoveNext()
        {
            _current = _parentNode.NextChildNode(ref this);
            return _current is not null;
        }

        public void Reset()
        {
            _position = 0;
            _current = null;
        }

        public void Dispose()
        {
        }

        // A missing slot is null, which ends the walk like a null child does.
        internal Node? MoveNext(Node? arg0) => MoveNext(arg0, null, null);

        internal Node? MoveNext(Node? arg0, Node? arg1) => MoveNext(arg0, arg1, null);

        internal Node? MoveNext(Node? arg0, Node? arg1, Node? arg2) => _position++ switch
        {
            0 => arg0,
            1 => arg1,
            2 => arg2,
            _ => null,
        };

        // A single child: a null one has nothing after it, so it ends the walk either way.
        internal Node? MoveNextNullable(Node? arg0) => MoveNext(arg0);

        internal Node? MoveNextNullableAt0(Node? arg0, Node? arg1)
        {
            if (_position == 0 && arg0 is null)
            {
                _position++;
            }

            return MoveNext(arg0, arg1);
        }

        internal Node? MoveNext<T>(in NodeList<T> arg0) where T : Node
        {
            return _position < arg0.Count ? arg0[_position++] : null;
        }

        // Position 0 is arg0 (skipped when null), then each item of arg1, then arg2.
        internal Node? MoveNextNullableAt0<T>(Node? arg0, in NodeList<T> arg1, Node? arg2) where T : Node
        {
            if (_position == 0)
            {
                _position++;
                if (arg0 is not null)
                {
                    return arg0;
                }
            }

            var index = _position++ - 1;
            return index < arg1.Count ? arg1[index] : index == arg1.Count ? arg2 : null;
        }
    }
}
