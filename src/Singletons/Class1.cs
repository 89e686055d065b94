/*
 * Declares a long series of sealed classes with no access modifier, which makes them internal;
 * none has methods or logic. Each holds a static readonly field typed as the class itself, and
 * seven of them hold a second such field. Nothing here assigns any of these fields, and only a
 * field initializer or static constructor of the declaring class may do so, so every one keeps its
 * default of null. The fields mix internal and protected internal access, but because every class
 * is sealed, protected internal reaches no further than internal. No state is shared between
 * classes.
 */
namespace Singletons
{
    /// <summary>
    /// No access modifier, so this top-level class is internal and only code in the same assembly
    /// can name it.
    /// </summary>
    sealed class SingletonSlot001
    {
        /// <summary>
        /// Protected internal reaches no further than internal here, because the protected half
        /// only adds derived classes and sealed allows none.
        /// </summary>
        protected internal static readonly SingletonSlot001 Instance;
    }

    /// <summary>
    /// No constructor is declared, so C# supplies a public parameterless one, and code in this
    /// assembly can create instances with new.
    /// </summary>
    sealed class SingletonSlot002
    {
        /// <summary>
        /// Static, so one storage location exists for the class rather than one per instance, and
        /// every reader sees the same reference.
        /// </summary>
        protected internal static readonly SingletonSlot002 Instance;
    }

    /// <summary>
    /// Declares no instance fields, so instances carry no data and differ only by reference
    /// identity.
    /// </summary>
    sealed class SingletonSlot003
    {
        /// <summary>
        /// Plain internal, unlike the two slots above; callers inside the assembly read it the same
        /// way under either modifier.
        /// </summary>
        internal static readonly SingletonSlot003 Instance;
    }
    /// <summary>
    /// Sealed forbids any derived class, which is what leaves the protected part of a protected
    /// internal member with no one to reach.
    /// </summary>
    sealed class SingletonSlot004
    {
        /// <summary>
        /// Readonly means only a field initializer or static constructor of this class may assign
        /// it; an assignment anywhere else fails to compile.
        /// </summary>
        protected internal static readonly SingletonSlot004 Instance;
    }

    sealed class SingletonSlot005
    {
        /// <summary>
        /// With no initializer and no static constructor the field keeps its default of null, so
        /// SingletonSlot005.Instance.ToString() throws NullReferenceException.
        /// </summary>
        protected internal static readonly SingletonSlot005 Instance;
    }

    /// <summary>
    /// Object's virtual members such as Equals and ToString can be overridden only in this class,
    /// since sealed leaves no subclass to do it.
    /// </summary>
    sealed class SingletonSlot006
    {        
        /// <summary>
        /// Typed as the declaring class itself, so reading it touches no other slot and needs
        /// nothing else from this file.
        /// </summary>
        internal static readonly SingletonSlot006 Instance;
    }

    sealed class SingletonSlot007
    {
        /// <summary>
        /// Slot classes are unrelated types, so assigning SingletonSlot007.Instance to a
        /// SingletonSlot008 variable is a compile error, even though both are null.
        /// </summary>
        protected internal static readonly SingletonSlot007 Instance;
    }

    sealed class SingletonSlot008
    {
        /// <summary>
        /// Were an initializer present, the runtime would run this class's static initialization
        /// once, even if several threads first read the field together.
        /// </summary>
        protected internal static readonly SingletonSlot008 Instance;
    }

    sealed class SingletonSlot009
    {
        /// <summary>
        /// Outside this class's static initialization, readonly forbids passing the field by ref or
        /// out, so ref-taking calls such as Interlocked.Exchange cannot target it.
        /// </summary>
        internal static readonly SingletonSlot009 Instance;
    }

    /// <summary>
    /// The supplied constructor is public, yet the class is internal, so nothing outside the
    /// assembly can call it.
    /// </summary>
    sealed class SingletonSlot010
    {
        /// <summary>
        /// ToString is not overridden, so an instance would print its full type name,
        /// Singletons.SingletonSlot010.
        /// </summary>
        protected internal static readonly SingletonSlot010 Instance;
    }

    sealed class SingletonSlot011
    {
        /// <summary>
        /// Equals and == on instances fall back to reference comparison, because no class here
        /// overrides Equals or declares operators.
        /// </summary>
        protected internal static readonly SingletonSlot011 Instance;
    }

    sealed class SingletonSlot012
    {
        /// <summary>
        /// Readonly fixes the reference, not the object behind it, though this class has no
        /// instance state to change anyway.
        /// </summary>
        internal static readonly SingletonSlot012 Instance;
    }

    sealed class SingletonSlot013
    {
        /// <summary>
        /// Read through the class name, as SingletonSlot013.Instance; no instance is needed to
        /// reach it.
        /// </summary>
        protected internal static readonly SingletonSlot013 Instance;
    }

    sealed class SingletonSlot014
    {
        protected internal static readonly SingletonSlot014 Instance;
    }

    sealed class SingletonSlot015
    {
        /// <summary>
        /// Slots 015 through 018 all use plain internal; making any of them protected internal
        /// would not change which code can read it.
        /// </summary>
        internal static readonly SingletonSlot015 Instance;
    }

    sealed class SingletonSlot016
    {
        internal static readonly SingletonSlot016 Instance;
    }

    sealed class SingletonSlot017
    {
        internal static readonly SingletonSlot017 Instance;
    }

    sealed class SingletonSlot018
    {
        internal static readonly SingletonSlot018 Instance;
    }

    sealed class SingletonSlot019
    {
        /// <summary>
        /// Even public here would not reach outside the assembly, because the enclosing class
        /// itself is internal.
        /// </summary>
        protected internal static readonly SingletonSlot019 Instance;
    }

    sealed class SingletonSlot020
    {
        protected internal static readonly SingletonSlot020 Instance;
    }

    sealed class SingletonSlot021
    {
        /// <summary>
        /// Access is checked at compile time, so narrowing this field to private would break
        /// readers elsewhere in the assembly at build rather than at run time.
        /// </summary>
        internal static readonly SingletonSlot021 Instance;
    }

    sealed class SingletonSlot022
    {
        protected internal static readonly SingletonSlot022 Instance;
    }

    sealed class SingletonSlot023
    {
        protected internal static readonly SingletonSlot023 Instance;
    }

    sealed class SingletonSlot024
    {
        /// <summary>
        /// A conditional read such as SingletonSlot024.Instance?.GetHashCode() yields null instead
        /// of throwing while the field holds its default.
        /// </summary>
        internal static readonly SingletonSlot024 Instance;
    }

    sealed class SingletonSlot025
    {
        protected internal static readonly SingletonSlot025 Instance;
    }

    sealed class SingletonSlot026
    {
        /// <summary>
        /// The class declares no instance members, so new SingletonSlot026() exposes only what
        /// object provides.
        /// </summary>
        protected internal static readonly SingletonSlot026 Instance;
    }

    sealed class SingletonSlot027
    {
        internal static readonly SingletonSlot027 Instance;
    }

    sealed class SingletonSlot028
    {
        protected internal static readonly SingletonSlot028 Instance;
    }

    sealed class SingletonSlot029
    {
        /// <summary>
        /// Like the other protected internal fields, it is reachable by exactly the code that plain
        /// internal would reach.
        /// </summary>
        protected internal static readonly SingletonSlot029 Instance;
    }

    sealed class SingletonSlot030
    {
        internal static readonly SingletonSlot030 Instance;
    }

    sealed class SingletonSlot031
    {
        protected internal static readonly SingletonSlot031 Instance;
    }

    sealed class SingletonSlot032
    {
        protected internal static readonly SingletonSlot032 Instance;
    }

    sealed class SingletonSlot033
    {
        /// <summary>
        /// The static field belongs to SingletonSlot033 alone; the name Instance in every other
        /// class refers to a different, unrelated field.
        /// </summary>
        internal static readonly SingletonSlot033 Instance;
    }

    sealed class SingletonSlot034
    {
        internal static readonly SingletonSlot034 Instance;
    }

    sealed class SingletonSlot035
    {
        protected internal static readonly SingletonSlot035 Instance;
    }

    sealed class SingletonSlot036
    {
        /// <summary>
        /// C# does not allow reading a static member through an instance, so code holding a
        /// SingletonSlot036 object still writes SingletonSlot036.Instance.
        /// </summary>
        internal static readonly SingletonSlot036 Instance;
    }

    sealed class SingletonSlot037
    {
        internal static readonly SingletonSlot037 Instance;
    }

    sealed class SingletonSlot038
    {
        protected internal static readonly SingletonSlot038 Instance;
    }

    sealed class SingletonSlot039
    {
        internal static readonly SingletonSlot039 Instance;
    }

    sealed class SingletonSlot040
    {
        /// <summary>
        /// Because the field is static readonly, a value set during type initialization would stay
        /// the same reference for as long as the type is loaded.
        /// </summary>
        protected internal static readonly SingletonSlot040 Instance;
    }

    sealed class SingletonSlot041
    {
        protected internal static readonly SingletonSlot041 Instance;
    }

    sealed class SingletonSlot042
    {
        internal static readonly SingletonSlot042 Instance;
    }

    sealed class SingletonSlot043
    {
        internal static readonly SingletonSlot043 Instance;
    }

    sealed class SingletonSlot044
    {
        protected internal static readonly SingletonSlot044 Instance;
    }

    sealed class SingletonSlot045
    {
        /// <summary>
        /// Reading this field is a plain static load with no locking; the runtime's one-time type
        /// initialization is the only synchronization involved.
        /// </summary>
        internal static readonly SingletonSlot045 Instance;
    }

    sealed class SingletonSlot046
    {
        protected internal static readonly SingletonSlot046 Instance;
    }

    sealed class SingletonSlot047
    {
        protected internal static readonly SingletonSlot047 Instance;
    }

    sealed class SingletonSlot048
    {
        internal static readonly SingletonSlot048 Instance;
    }

    sealed class SingletonSlot049
    {
        /// <summary>
        /// An initializer here would not affect SingletonSlot048 or SingletonSlot050; each class
        /// initializes its own statics independently.
        /// </summary>
        protected internal static readonly SingletonSlot049 Instance;
    }

    sealed class SingletonSlot050
    {
        protected internal static readonly SingletonSlot050 Instance;
    }

    sealed class SingletonSlot051
    {
        protected internal static readonly SingletonSlot051 Instance;
    }

    sealed class SingletonSlot052
    {
        protected internal static readonly SingletonSlot052 Instance;
    }

    sealed class SingletonSlot053
    {
        /// <summary>
        /// SingletonSlot053.Instance == null is true until something assigns it, and only this
        /// class's own initialization can.
        /// </summary>
        internal static readonly SingletonSlot053 Instance;
    }

    sealed class SingletonSlot054
    {
        internal static readonly SingletonSlot054 Instance;
    }

    sealed class SingletonSlot055
    {
        internal static readonly SingletonSlot055 Instance;
    }

    sealed class SingletonSlot056
    {
        protected internal static readonly SingletonSlot056 Instance;
    }

    sealed class SingletonSlot057
    {
        protected internal static readonly SingletonSlot057 Instance;
    }

    sealed class SingletonSlot058
    {
        /// <summary>
        /// typeof(SingletonSlot058).IsSealed returns true, and a declaration such as class X :
        /// SingletonSlot058 does not compile.
        /// </summary>
        internal static readonly SingletonSlot058 Instance;
    }

    sealed class SingletonSlot059
    {
        protected internal static readonly SingletonSlot059 Instance;
    }

    sealed class SingletonSlot060
    {
        internal static readonly SingletonSlot060 Instance;
    }

    sealed class SingletonSlot061
    {
        protected internal static readonly SingletonSlot061 Instance;
    }

    sealed class SingletonSlot062
    {
        protected internal static readonly SingletonSlot062 Instance;
    }

    sealed class SingletonSlot063
    {
        internal static readonly SingletonSlot063 Instance;
    }

    sealed class SingletonSlot064
    {
        internal static readonly SingletonSlot064 Instance;
    }

    sealed class SingletonSlot065
    {
        internal static readonly SingletonSlot065 Instance;
    }

    sealed class SingletonSlot066
    {
        /// <summary>
        /// Protected internal on a member of a sealed class has the effective accessibility of
        /// internal, the same as SingletonSlot065.Instance just above.
        /// </summary>
        protected internal static readonly SingletonSlot066 Instance;
    }

    sealed class SingletonSlot067
    {
        protected internal static readonly SingletonSlot067 Instance;
    }

    sealed class SingletonSlot068
    {
        protected internal static readonly SingletonSlot068 Instance;
    }

    sealed class SingletonSlot069
    {
        protected internal static readonly SingletonSlot069 Instance;
    }

    sealed class SingletonSlot070
    {
        protected internal static readonly SingletonSlot070 Instance;
    }

    /// <summary>
    /// One of seven classes holding two static fields of their own type; each field is separate
    /// storage with its own access.
    /// </summary>
    sealed class SingletonSlot071
    {
        protected internal static readonly SingletonSlot071 Instance;

        /// <summary>
        /// While both fields are unassigned, SingletonSlot071.Instance ==
        /// SingletonSlot071.SecondInstance is true because null equals null, which says nothing
        /// about a shared object.
        /// </summary>
        internal static readonly SingletonSlot071 SecondInstance;
    }

    sealed class SingletonSlot072
    {
        protected internal static readonly SingletonSlot072 Instance;
    }

    sealed class SingletonSlot073
    {
        internal static readonly SingletonSlot073 Instance;
    }

    sealed class SingletonSlot074
    {
        protected internal static readonly SingletonSlot074 Instance;
    }

    sealed class SingletonSlot075
    {
        internal static readonly SingletonSlot075 Instance;
    }

    sealed class SingletonSlot076
    {
        protected internal static readonly SingletonSlot076 Instance;
    }

    /// <summary>
    /// Same two-field shape as slot 071; nothing links Instance and SecondInstance, so readers
    /// choose between them by name.
    /// </summary>
    sealed class SingletonSlot077
    {
        protected internal static readonly SingletonSlot077 Instance;

        /// <summary>
        /// Plain internal while its partner is protected internal, a difference that gives no
        /// caller more or less access in a sealed class.
        /// </summary>
        internal static readonly SingletonSlot077 SecondInstance;
    }

    sealed class SingletonSlot078
    {
        protected internal static readonly SingletonSlot078 Instance;
    }

    sealed class SingletonSlot079
    {
        protected internal static readonly SingletonSlot079 Instance;
    }

    sealed class SingletonSlot080
    {
        protected internal static readonly SingletonSlot080 Instance;
    }

    sealed class SingletonSlot081
    {
        internal static readonly SingletonSlot081 Instance;
    }

    sealed class SingletonSlot082
    {
        protected internal static readonly SingletonSlot082 Instance;
    }

    sealed class SingletonSlot083
    {
        /// <summary>
        /// Like every slot, this class derives directly from object, so its only inherited members
        /// are object's.
        /// </summary>
        internal static readonly SingletonSlot083 Instance;
    }

    sealed class SingletonSlot084
    {
        protected internal static readonly SingletonSlot084 Instance;
    }

    sealed class SingletonSlot085
    {
        internal static readonly SingletonSlot085 Instance;
    }

    sealed class SingletonSlot086
    {
        protected internal static readonly SingletonSlot086 Instance;
    }

    sealed class SingletonSlot087
    {
        internal static readonly SingletonSlot087 Instance;
    }

    sealed class SingletonSlot088
    {
        protected internal static readonly SingletonSlot088 Instance;
    }

    sealed class SingletonSlot089
    {
        /// <summary>
        /// Renaming Instance in any one slot affects only readers of that slot, since no shared
        /// base or interface ties the fields together.
        /// </summary>
        internal static readonly SingletonSlot089 Instance;
    }

    sealed class SingletonSlot090
    {
        protected internal static readonly SingletonSlot090 Instance;
    }

    sealed class SingletonSlot091
    {
        internal static readonly SingletonSlot091 Instance;
    }

    sealed class SingletonSlot092
    {
        protected internal static readonly SingletonSlot092 Instance;
    }

    sealed class SingletonSlot093
    {
        protected internal static readonly SingletonSlot093 Instance;
    }

    sealed class SingletonSlot094
    {
        protected internal static readonly SingletonSlot094 Instance;
    }

    sealed class SingletonSlot095
    {
        protected internal static readonly SingletonSlot095 Instance;
    }

    sealed class SingletonSlot096
    {
        /// <summary>
        /// Plain internal; types in other assemblies cannot name this class at all, so they cannot
        /// reach the field.
        /// </summary>
        internal static readonly SingletonSlot096 Instance;
    }

    sealed class SingletonSlot097
    {
        protected internal static readonly SingletonSlot097 Instance;
    }

    sealed class SingletonSlot098
    {
        protected internal static readonly SingletonSlot098 Instance;
    }

    sealed class SingletonSlot099
    {
        protected internal static readonly SingletonSlot099 Instance;
    }

    sealed class SingletonSlot100
    {
        protected internal static readonly SingletonSlot100 Instance;
    }

    sealed class SingletonSlot101
    {
        internal static readonly SingletonSlot101 Instance;
    }

    sealed class SingletonSlot102
    {
        internal static readonly SingletonSlot102 Instance;
    }

    sealed class SingletonSlot103
    {
        protected internal static readonly SingletonSlot103 Instance;
    }

    sealed class SingletonSlot104
    {
        internal static readonly SingletonSlot104 Instance;
    }

    sealed class SingletonSlot105
    {
        protected internal static readonly SingletonSlot105 Instance;
    }

    sealed class SingletonSlot106
    {
        protected internal static readonly SingletonSlot106 Instance;
    }

    sealed class SingletonSlot107
    {
        protected internal static readonly SingletonSlot107 Instance;
    }

    sealed class SingletonSlot108
    {
        protected internal static readonly SingletonSlot108 Instance;
    }

    sealed class SingletonSlot109
    {
        /// <summary>
        /// Reads of this static field compile against the class name, so moving it to another class
        /// changes every call site.
        /// </summary>
        internal static readonly SingletonSlot109 Instance;
    }

    sealed class SingletonSlot110
    {
        protected internal static readonly SingletonSlot110 Instance;
    }

    sealed class SingletonSlot111
    {
        internal static readonly SingletonSlot111 Instance;
    }

    sealed class SingletonSlot112
    {
        protected internal static readonly SingletonSlot112 Instance;
    }

    sealed class SingletonSlot113
    {
        internal static readonly SingletonSlot113 Instance;
    }

    sealed class SingletonSlot114
    {
        protected internal static readonly SingletonSlot114 Instance;
    }

    sealed class SingletonSlot115
    {
        /// <summary>
        /// Protected internal again; with sealed on the class, no derived type can exist to use the
        /// protected path.
        /// </summary>
        protected internal static readonly SingletonSlot115 Instance;
    }

    sealed class SingletonSlot116
    {
        protected internal static readonly SingletonSlot116 Instance;
    }

    sealed class SingletonSlot117
    {
        protected internal static readonly SingletonSlot117 Instance;
    }

    sealed class SingletonSlot118
    {
        protected internal static readonly SingletonSlot118 Instance;
    }

    sealed class SingletonSlot119
    {
        internal static readonly SingletonSlot119 Instance;
    }

    sealed class SingletonSlot120
    {
        internal static readonly SingletonSlot120 Instance;
    }

    sealed class SingletonSlot121
    {
        /// <summary>
        /// Holds no value until this class assigns one, so a read right after startup and one much
        /// later both return null.
        /// </summary>
        internal static readonly SingletonSlot121 Instance;
    }

    sealed class SingletonSlot122
    {
        protected internal static readonly SingletonSlot122 Instance;
    }

    sealed class SingletonSlot123
    {
        internal static readonly SingletonSlot123 Instance;
    }

    /// <summary>
    /// Two fields again; static field initializers run in declaration order, so any initializers
    /// here would set Instance before SecondInstance.
    /// </summary>
    sealed class SingletonSlot124
    {
        protected internal static readonly SingletonSlot124 Instance;

        /// <summary>
        /// An initializer here that read Instance would see the value already stored above, since
        /// initializers execute top to bottom.
        /// </summary>
        internal static readonly SingletonSlot124 SecondInstance;
    }

    sealed class SingletonSlot125
    {
        internal static readonly SingletonSlot125 Instance;
    }

    sealed class SingletonSlot126
    {
        internal static readonly SingletonSlot126 Instance;
    }

    sealed class SingletonSlot127
    {
        protected internal static readonly SingletonSlot127 Instance;
    }

    sealed class SingletonSlot128
    {
        protected internal static readonly SingletonSlot128 Instance;
    }

    sealed class SingletonSlot129
    {
        internal static readonly SingletonSlot129 Instance;
    }

    sealed class SingletonSlot130
    {
        internal static readonly SingletonSlot130 Instance;
    }

    sealed class SingletonSlot131
    {
        protected internal static readonly SingletonSlot131 Instance;
    }

    sealed class SingletonSlot132
    {
        internal static readonly SingletonSlot132 Instance;
    }

    sealed class SingletonSlot133
    {
        protected internal static readonly SingletonSlot133 Instance;
    }

    sealed class SingletonSlot134
    {
        /// <summary>
        /// The supplied public constructor lets code in the assembly create further
        /// SingletonSlot134 objects, each distinct from whatever this field holds.
        /// </summary>
        internal static readonly SingletonSlot134 Instance;
    }

    sealed class SingletonSlot135
    {
        internal static readonly SingletonSlot135 Instance;
    }

    sealed class SingletonSlot136
    {
        internal static readonly SingletonSlot136 Instance;
    }

    sealed class SingletonSlot137
    {
        protected internal static readonly SingletonSlot137 Instance;
    }

    sealed class SingletonSlot138
    {
        internal static readonly SingletonSlot138 Instance;
    }

    sealed class SingletonSlot139
    {
        internal static readonly SingletonSlot139 Instance;
    }

    sealed class SingletonSlot140
    {
        internal static readonly SingletonSlot140 Instance;
    }

    sealed class SingletonSlot141
    {
        internal static readonly SingletonSlot141 Instance;
    }

    sealed class SingletonSlot142
    {
        protected internal static readonly SingletonSlot142 Instance;

        /// <summary>
        /// Both fields share the class's type, so either field's value fits a variable of the
        /// other's without a cast.
        /// </summary>
        internal static readonly SingletonSlot142 SecondInstance;
    }

    sealed class SingletonSlot143
    {
        internal static readonly SingletonSlot143 Instance;
    }

    sealed class SingletonSlot144
    {
        internal static readonly SingletonSlot144 Instance;
    }

    sealed class SingletonSlot145
    {
        protected internal static readonly SingletonSlot145 Instance;
    }

    sealed class SingletonSlot146
    {
        protected internal static readonly SingletonSlot146 Instance;
    }

    sealed class SingletonSlot147
    {
        internal static readonly SingletonSlot147 Instance;
    }

    sealed class SingletonSlot148
    {
        internal static readonly SingletonSlot148 Instance;
    }

    sealed class SingletonSlot149
    {
        protected internal static readonly SingletonSlot149 Instance;
    }

    sealed class SingletonSlot150
    {
        internal static readonly SingletonSlot150 Instance;
    }

    sealed class SingletonSlot151
    {
        protected internal static readonly SingletonSlot151 Instance;

        /// <summary>
        /// Readonly applies to each field on its own; SecondInstance may hold the same object as
        /// Instance or a different one.
        /// </summary>
        internal static readonly SingletonSlot151 SecondInstance;
    }

    sealed class SingletonSlot152
    {
        protected internal static readonly SingletonSlot152 Instance;
    }

    sealed class SingletonSlot153
    {
        internal static readonly SingletonSlot153 Instance;
    }

    sealed class SingletonSlot154
    {
        protected internal static readonly SingletonSlot154 Instance;
    }

    sealed class SingletonSlot155
    {
        internal static readonly SingletonSlot155 Instance;
    }

    sealed class SingletonSlot156
    {
        internal static readonly SingletonSlot156 Instance;
    }

    sealed class SingletonSlot157
    {
        internal static readonly SingletonSlot157 Instance;
    }

    sealed class SingletonSlot158
    {
        protected internal static readonly SingletonSlot158 Instance;
    }

    sealed class SingletonSlot159
    {
        internal static readonly SingletonSlot159 Instance;
    }

    sealed class SingletonSlot160
    {
        internal static readonly SingletonSlot160 Instance;
    }

    sealed class SingletonSlot161
    {
        internal static readonly SingletonSlot161 Instance;
    }

    sealed class SingletonSlot162
    {
        internal static readonly SingletonSlot162 Instance;
    }

    sealed class SingletonSlot163
    {
        protected internal static readonly SingletonSlot163 Instance;
    }

    sealed class SingletonSlot164
    {
        internal static readonly SingletonSlot164 Instance;
    }

    sealed class SingletonSlot165
    {
        internal static readonly SingletonSlot165 Instance;
    }

    sealed class SingletonSlot166
    {
        protected internal static readonly SingletonSlot166 Instance;
    }

    sealed class SingletonSlot167
    {
        internal static readonly SingletonSlot167 Instance;
    }

    sealed class SingletonSlot168
    {
        /// <summary>
        /// A protected internal static can be read through the class name from any type in the
        /// assembly, derived or not.
        /// </summary>
        protected internal static readonly SingletonSlot168 Instance;
    }

    sealed class SingletonSlot169
    {
        internal static readonly SingletonSlot169 Instance;
    }

    sealed class SingletonSlot170
    {
        protected internal static readonly SingletonSlot170 Instance;
    }

    sealed class SingletonSlot171
    {
        internal static readonly SingletonSlot171 Instance;
    }

    sealed class SingletonSlot172
    {
        protected internal static readonly SingletonSlot172 Instance;
    }

    sealed class SingletonSlot173
    {
        protected internal static readonly SingletonSlot173 Instance;
    }

    sealed class SingletonSlot174
    {
        /// <summary>
        /// No attributes, interfaces or base class beyond object appear, so among its declared
        /// members reflection finds only this field and the supplied constructor.
        /// </summary>
        internal static readonly SingletonSlot174 Instance;
    }

    sealed class SingletonSlot175
    {
        protected internal static readonly SingletonSlot175 Instance;
    }

    sealed class SingletonSlot176
    {
        protected internal static readonly SingletonSlot176 Instance;
    }

    sealed class SingletonSlot177
    {
        internal static readonly SingletonSlot177 Instance;
    }

    sealed class SingletonSlot178
    {
        protected internal static readonly SingletonSlot178 Instance;
    }

    sealed class SingletonSlot179
    {
        protected internal static readonly SingletonSlot179 Instance;
    }

    sealed class SingletonSlot180
    {
        internal static readonly SingletonSlot180 Instance;
    }

    sealed class SingletonSlot181
    {
        protected internal static readonly SingletonSlot181 Instance;
    }

    sealed class SingletonSlot182
    {
        protected internal static readonly SingletonSlot182 Instance;
    }

    sealed class SingletonSlot183
    {
        internal static readonly SingletonSlot183 Instance;
    }

    /// <summary>
    /// Slots 184 and 185 are adjacent two-field classes with the same shape but unrelated types.
    /// </summary>
    sealed class SingletonSlot184
    {
        protected internal static readonly SingletonSlot184 Instance;

        /// <summary>
        /// Cannot be assigned from slot 185's static constructor or any other class; only
        /// SingletonSlot184's own initialization may set it.
        /// </summary>
        internal static readonly SingletonSlot184 SecondInstance;
    }

    sealed class SingletonSlot185
    {
        protected internal static readonly SingletonSlot185 Instance;

        /// <summary>
        /// Even in this class's own static constructor, assigning SingletonSlot184.SecondInstance
        /// here does not compile, because the two fields' types differ.
        /// </summary>
        internal static readonly SingletonSlot185 SecondInstance;
    }

    sealed class SingletonSlot186
    {
        internal static readonly SingletonSlot186 Instance;
    }

    sealed class SingletonSlot187
    {
        internal static readonly SingletonSlot187 Instance;
    }

    sealed class SingletonSlot188
    {
        protected internal static readonly SingletonSlot188 Instance;
    }

    sealed class SingletonSlot189
    {
        internal static readonly SingletonSlot189 Instance;
    }

    sealed class SingletonSlot190
    {
        protected internal static readonly SingletonSlot190 Instance;
    }

    sealed class SingletonSlot191
    {
        protected internal static readonly SingletonSlot191 Instance;
    }

    sealed class SingletonSlot192
    {
        /// <summary>
        /// As a static field it adds no per-instance memory; every SingletonSlot192 object stays
        /// empty.
        /// </summary>
        internal static readonly SingletonSlot192 Instance;
    }

    sealed class SingletonSlot193
    {
        protected internal static readonly SingletonSlot193 Instance;
    }

    sealed class SingletonSlot194
    {
        internal static readonly SingletonSlot194 Instance;
    }

    sealed class SingletonSlot195
    {
        internal static readonly SingletonSlot195 Instance;
    }

    sealed class SingletonSlot196
    {
        internal static readonly SingletonSlot196 Instance;
    }

    sealed class SingletonSlot197
    {
        protected internal static readonly SingletonSlot197 Instance;
    }

    sealed class SingletonSlot198
    {
        internal static readonly SingletonSlot198 Instance;
    }

    sealed class SingletonSlot199
    {
        protected internal static readonly SingletonSlot199 Instance;
    }

    sealed class SingletonSlot200
    {
        /// <summary>
        /// Protected internal, matching slots 199 through 202; the shared modifier still grants
        /// only assembly-wide access.
        /// </summary>
        protected internal static readonly SingletonSlot200 Instance;
    }

    sealed class SingletonSlot201
    {
        protected internal static readonly SingletonSlot201 Instance;
    }

    sealed class SingletonSlot202
    {
        protected internal static readonly SingletonSlot202 Instance;
    }

    sealed class SingletonSlot203
    {
        internal static readonly SingletonSlot203 Instance;
    }

    sealed class SingletonSlot204
    {
        internal static readonly SingletonSlot204 Instance;
    }

    sealed class SingletonSlot205
    {
        internal static readonly SingletonSlot205 Instance;
    }

    sealed class SingletonSlot206
    {
        protected internal static readonly SingletonSlot206 Instance;
    }

    sealed class SingletonSlot207
    {
        protected internal static readonly SingletonSlot207 Instance;
    }

    sealed class SingletonSlot208
    {
        protected internal static readonly SingletonSlot208 Instance;
    }

    sealed class SingletonSlot209
    {
        protected internal static readonly SingletonSlot209 Instance;
    }

    sealed class SingletonSlot210
    {
        internal static readonly SingletonSlot210 Instance;
    }

    sealed class SingletonSlot211
    {
        internal static readonly SingletonSlot211 Instance;
    }

    sealed class SingletonSlot212
    {
        protected internal static readonly SingletonSlot212 Instance;
    }

    sealed class SingletonSlot213
    {
        internal static readonly SingletonSlot213 Instance;
    }

    /// <summary>
    /// Last class in the series; like the rest it is sealed, internal by default and holds one
    /// static readonly field of its own type.
    /// </summary>
    sealed class SingletonSlot214
    {
        internal static readonly SingletonSlot214 Instance;
    }
}
