/*
 * An internal class gc with no members, declared in the global namespace.
 */
using UnityEngine;

internal class gc {
}
