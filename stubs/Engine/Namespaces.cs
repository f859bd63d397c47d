// Stand-in: empty declarations of the namespaces that src/ imports and takes nothing from.
