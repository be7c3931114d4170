/*
 * Builds a roster of custom unit blueprints, together with their weapons, projectiles and on-hit
 * effects, and then sorts many of them into four factions. Build is the entry point: it creates
 * one LegacyUnits holding the factory F and the lookup tables in db, then runs MakeUnits once.
 * MakeUnits works from top to bottom through separate blocks, each inside its own try/catch that
 * logs a warning naming the unit and moves on, so one failing unit does not stop the others.
 * Blocks pass objects to each other only through fields, so a later block sees whatever an earlier
 * block stored, or null if that block failed first. The faction calls at the end read those fields
 * and run outside any try.
 */
using System;
using Landfall.TABS;
using System.Collections.Generic;
using UnityEngine;

namespace AncientWars.Legacy
{
    /// <summary>
    /// Every object the build creates is kept in an instance field rather than a local, because
    /// blocks further down reuse them: riders, shared weapons, projectiles, the shared prop
    /// material and the invisible unit base. Build makes a fresh instance on each call, so every
    /// field starts at its default: null for references and all-zero for the Color fields.
    /// </summary>
    internal sealed class LegacyUnits
	{
		private string comment;
		/// <summary>
		/// Factory passed in by Build. Every blueprint, weapon, effect, copied object and faction
		/// in MakeUnits is obtained through it, and the shown code never replaces it after Build
		/// sets it.
		/// </summary>
		private LegacyFactory F;
		/// <summary>
		/// Lookup tables read here by plain integer index: CharacterProps, CombatMoves, UnitBases
		/// and Weapons. No index is range-checked in this class. A bad index inside a unit block
		/// ends only that block through its catch, but a bad index in the opening material copy is
		/// outside any try.
		/// </summary>
		private LegacyDatabase db;
		/// <summary>
		/// Blueprint made by the first unit block. No later block reads this field.
		/// </summary>
		private UnitBlueprint ntr;
		/// <summary>
		/// Blueprint for 图尔荪警卫队. No later block reads this field.
		/// </summary>
		private UnitBlueprint midas;
		/// <summary>
		/// Holds 阿瓦隆弓箭小子. Both 战车 blueprints and 货车 list it as a rider, so all three mounts name
		/// this one blueprint, and all three get null in that slot if its block fails.
		/// </summary>
		private UnitBlueprint unitBlueprint;
		private UnitBlueprint unitBlueprint2;
		/// <summary>
		/// Assigned twice. The 恐惧剑士 block stores its blueprint here, and the very next block,
		/// 黑锐连弩手, overwrites it, so from then on the field refers to 黑锐连弩手.
		/// </summary>
		private UnitBlueprint unitBlueprint3;
		private UnitBlueprint unitBlueprint4;
		private UnitBlueprint unitBlueprint5;
		private UnitBlueprint unitBlueprint6;
		/// <summary>
		/// 暗精灵轮枪领主骑马, which has no clothing and no weapons. 暗精灵轮枪领主 names it as its only rider.
		/// </summary>
		private UnitBlueprint unitBlueprint7;
		private UnitBlueprint unitBlueprint8;
		/// <summary>
		/// 上古巨龙; it becomes the third rider of the first 战车.
		/// </summary>
		private UnitBlueprint unitBlueprint9;
		/// <summary>
		/// The first 连射炮; it becomes the second rider of the first 战车.
		/// </summary>
		private UnitBlueprint unitBlueprint10;
		private UnitBlueprint unitBlueprint11;
		private UnitBlueprint unitBlueprint12;
		private UnitBlueprint unitBlueprint13;
		private UnitBlueprint unitBlueprint14;
		private UnitBlueprint unitBlueprint15;
		private UnitBlueprint unitBlueprint16;
		/// <summary>
		/// 远古警卫队(火铳）. It rides the second 连射炮 and is also the third rider of the second 战车.
		/// </summary>
		private UnitBlueprint unitBlueprint17;
		/// <summary>
		/// The second 连射炮. It carries 远古警卫队(火铳） and is itself the second rider of the second 战车.
		/// </summary>
		private UnitBlueprint unitBlueprint18;
		private UnitBlueprint unitBlueprint19;
		private UnitBlueprint unitBlueprint20;
		private UnitBlueprint unitBlueprint21;
		private UnitBlueprint unitBlueprint22;
		private UnitBlueprint unitBlueprint23;
		private UnitBlueprint unitBlueprint24;
		private UnitBlueprint unitBlueprint25;
		/// <summary>
		/// 高卢细农; it is also the only rider of 老圣女了（村姑）.
		/// </summary>
		private UnitBlueprint unitBlueprint26;
		private UnitBlueprint unitBlueprint27;
		/// <summary>
		/// 扫荡射线; the second rider of 神话级坦克.
		/// </summary>
		private UnitBlueprint unitBlueprint28;
		/// <summary>
		/// 替身用单位. It is the first rider of both 神话级坦克 and 古代轻型坦克.
		/// </summary>
		private UnitBlueprint unitBlueprint29;
		private UnitBlueprint unitBlueprint30;
		private UnitBlueprint unitBlueprint31;
		private UnitBlueprint unitBlueprint32;
		private UnitBlueprint unitBlueprint33;
		private UnitBlueprint unitBlueprint34;
		private UnitBlueprint unitBlueprint35;
		private UnitBlueprint unitBlueprint36;
		private UnitBlueprint unitBlueprint37;
		private UnitBlueprint unitBlueprint38;
		private UnitBlueprint unitBlueprint39;
		private UnitBlueprint unitBlueprint40;
		private UnitBlueprint unitBlueprint41;
		private UnitBlueprint unitBlueprint42;
		/// <summary>
		/// 芜湖起飞. It belongs to no faction here and is reached through the left staff of 老萨满了, which
		/// names it as unitToSpawn.
		/// </summary>
		private UnitBlueprint unitBlueprint43;
		/// <summary>
		/// 古代维生立场. It belongs to no faction here and is reached through the right staff of 老萨满了.
		/// </summary>
		private UnitBlueprint unitBlueprint44;
		private UnitBlueprint unitBlueprint45;
		private UnitBlueprint unitBlueprint46;
		private UnitBlueprint unitBlueprint47;
		private UnitBlueprint unitBlueprint48;
		private UnitBlueprint unitBlueprint49;
		private UnitBlueprint unitBlueprint50;
		private UnitBlueprint unitBlueprint51;
		private UnitBlueprint unitBlueprint52;
		private UnitBlueprint unitBlueprint53;
		private UnitBlueprint unitBlueprint54;
		private UnitBlueprint unitBlueprint55;
		private UnitBlueprint unitBlueprint56;
		private UnitBlueprint unitBlueprint57;
		private UnitBlueprint unitBlueprint58;
		private UnitBlueprint unitBlueprint59;
		private UnitBlueprint unitBlueprint60;
		private UnitBlueprint unitBlueprint61;
		private UnitBlueprint unitBlueprint62;
		private UnitBlueprint unitBlueprint63;
		private UnitBlueprint unitBlueprint64;
		private UnitBlueprint unitBlueprint65;
		private UnitBlueprint unitBlueprint66;
		private UnitBlueprint unitBlueprint67;
		private UnitBlueprint unitBlueprint68;
		private UnitBlueprint unitBlueprint69;
		private UnitBlueprint unitBlueprint70;
		private UnitBlueprint unitBlueprint71;
		private UnitBlueprint unitBlueprint72;
		/// <summary>
		/// 安逸; it is the only rider of 安逸奇兵.
		/// </summary>
		private UnitBlueprint unitBlueprint73;
		private UnitBlueprint unitBlueprint74;
		private UnitBlueprint unitBlueprint75;
		private UnitBlueprint unitBlueprint76;
		/// <summary>
		/// 小骷髅, named as unitToSpawn by the staff of 神目森巫.
		/// </summary>
		private UnitBlueprint unitBlueprint77;
		private UnitBlueprint unitBlueprint78;
		private UnitBlueprint unitBlueprint79;
		private UnitBlueprint unitBlueprint80;
		/// <summary>
		/// 古代冲锋枪; the second rider of 古代轻型坦克.
		/// </summary>
		private UnitBlueprint unitBlueprint81;
		private UnitBlueprint unitBlueprint82;
		private UnitBlueprint unitBlueprint83;
		private UnitBlueprint unitBlueprint84;
		private UnitBlueprint unitBlueprint85;
		/// <summary>
		/// 骷髅勇士, summoned by the staff of 高阶骸骨法师. Like 骷髅弓手 and 骷髅领主 after it, it is added to no
		/// faction here.
		/// </summary>
		private UnitBlueprint unitBlueprint86;
		/// <summary>
		/// 骷髅弓手, summoned by the staff of 高阶骸骨法师2号.
		/// </summary>
		private UnitBlueprint unitBlueprint87;
		/// <summary>
		/// 骷髅领主, summoned by the staff of 高阶骸骨法师3号.
		/// </summary>
		private UnitBlueprint unitBlueprint88;
		/// <summary>
		/// 高阶骸骨法师3号, the rider of 高阶骸骨法师2号, which in turn rides 高阶骸骨法师.
		/// </summary>
		private UnitBlueprint unitBlueprint89;
		/// <summary>
		/// 高阶骸骨法师2号, the rider of 高阶骸骨法师.
		/// </summary>
		private UnitBlueprint unitBlueprint90;
		private UnitBlueprint unitBlueprint91;
		/// <summary>
		/// 高阶骸骨达芬奇亲, summoned by the staff of 高阶骸骨达芬奇.
		/// </summary>
		private UnitBlueprint unitBlueprint92;
		/// <summary>
		/// 高阶骸骨达芬奇, the rider of 高阶达芬奇亲.
		/// </summary>
		private UnitBlueprint unitBlueprint93;
		private UnitBlueprint unitBlueprint94;
		/// <summary>
		/// Scratch value for the recolor loop in 警卫队. It is reset to default before the loop and
		/// every switch branch writes the same grey, so afterwards it holds that grey if the weapon
		/// had at least one material, and stays at all-zero if it had none.
		/// </summary>
		private Color guardOffWeaponColor;
		/// <summary>
		/// Scratch value for the recolor loop in 警卫队(火铳）, following the same pattern as
		/// guardOffWeaponColor.
		/// </summary>
		private Color guardGunColor;
		/// <summary>
		/// Scratch value for the recolor loop in 警卫队（防叛乱）. Its switch has one more case than the
		/// other two loops, but every branch still stores the same grey.
		/// </summary>
		private Color riotWeaponColor;
		/// <summary>
		/// Scratch value for the prop recolor in 刘备. Every branch stores (0.6, 0.35, 0.35), which
		/// is the only value this loop can write.
		/// </summary>
		private Color liuBeiPropColor;
		/// <summary>
		/// Hand markers found on nuggetWeapon. The search includes inactive children. A field stays
		/// null when the weapon has no such component, and the position edit for that hand is then
		/// skipped.
		/// </summary>
		private HandRight nuggetRightHand;
		private HandLeft nuggetLeftHand;
		/// <summary>
		/// Hand markers on smgWeapon, found and used the same way as the nugget markers.
		/// </summary>
		private HandRight smgRightHand;
		private HandLeft smgLeftHand;
		/// <summary>
		/// Hand markers on ancientRifle, found and used the same way; they receive the same local
		/// positions as the smg markers.
		/// </summary>
		private HandRight ancientRifleRightHand;
		private HandLeft ancientRifleLeftHand;
		/// <summary>
		/// Every active Renderer under ntrWeapon. All of them are disabled. A disabled Renderer
		/// draws nothing, while colliders and weapon components on the same objects keep running.
		/// </summary>
		private Renderer[] ntrWeaponRenderers;
		/// <summary>
		/// Renderers of prop 0 on 矛, collected through F.PropComps and all disabled. The next three
		/// arrays are filled and used the same way for 恐惧剑士, 黑锐连弩手 and 黑锐练枪手.
		/// </summary>
		private Renderer[] spearPropRenderers;
		private Renderer[] fearPropRenderers;
		private Renderer[] rapidCrossbowPropRenderers;
		private Renderer[] spearLauncherPropRenderers;
		/// <summary>
		/// MeshRenderers under guardOffWeapon, recolored one material at a time in the 警卫队 block.
		/// </summary>
		private MeshRenderer[] guardOffWeaponRenderers;
		private MeshRenderer[] guardGunRenderers;
		private MeshRenderer[] riotWeaponRenderers;
		/// <summary>
		/// SkinnedMeshRenderers on prop 1 of 刘备. They are recolored after that prop's TeamColor
		/// component has been removed.
		/// </summary>
		private SkinnedMeshRenderer[] liuBeiPropRenderers;
		private Renderer[] sweepRayPropRenderers;
		/// <summary>
		/// Active Renderers under the invisible unit base, all disabled. Renderers on inactive
		/// children are not returned by this search and keep their state.
		/// </summary>
		private Renderer[] invisibleBaseRenderers;
		/// <summary>
		/// Renderers under the replacement eye object of the invisible base, disabled separately
		/// from the base's own renderers.
		/// </summary>
		private Renderer[] invisibleEyeRenderers;
		/// <summary>
		/// The four factions are made only after every unit block has run, so each AddToFaction
		/// call receives the field's final value, including null for a unit whose block failed
		/// before assignment.
		/// </summary>
		private Faction armersFaction;
		private Faction figureFaction;
		private Faction oldageQiFaction;
		private Faction oldageWarFaction;
		/// <summary>
		/// Copy of the first shared material of character prop 287, made with Object.Instantiate so
		/// that edits to the copy leave the source material unchanged. midasEffect and
		/// petrifierEffect are both given this one instance.
		/// </summary>
		private Material iceMaterial;
		private GameObject spearShield;
		private GameObject fearShield;
		private GameObject bladeSabre;
		private GameObject minotaurShield;
		private GameObject purpleLanceShield;
		private GameObject spartanShield;
		private GameObject littleSkeletonShield;
		private GameObject rapidCrossbowProjectile;
		private GameObject rapidCrossbowPaoProjectile;
		private GameObject rapidCannonProjectile;
		private GameObject qiArcherProjectile;
		private GameObject engineerProjectile;
		private GameObject lightStaffProjectile;
		private GameObject mikeGunProjectile;
		private GameObject firearmsProjectile;
		private GameObject ancientRifleProjectile;
		private GameObject fearSword;
		private GameObject guardPistol;
		private GameObject policePistol;
		private GameObject throwerSpear;
		/// <summary>
		/// The gold effect attached to midasWeapon. It is created once and then edited after it has
		/// already been handed to the weapon.
		/// </summary>
		private UnitEffectBase midasEffect;
		private UnitEffectBase petrifierEffect;
		/// <summary>
		/// The single weapon held in both hands of ntr. Its renderers are off and its
		/// CollisionWeapon carries a very large damage value.
		/// </summary>
		private GameObject ntrWeapon;
		/// <summary>
		/// First shared material of 矛's prop 0. It is reused to fill the four-slot arrays on prop 4
		/// of later units, the single slot on rxShield and on nuggetWeapon. If the 矛 block fails
		/// before this is set, it stays null and those arrays are filled with null entries.
		/// </summary>
		private Material propMaterial;
		private GameObject spearWeapon;
		private GameObject rapidCrossbow;
		private GameObject spearLauncher;
		private GameObject spearProjectile;
		private GameObject bladeGun;
		private GameObject rapidCrossbowPao;
		private GameObject lordGun;
		private GameObject lordBlade;
		private GameObject dragonWeapon;
		private GameObject rapidCannon;
		private GameObject greekSword;
		private GameObject greekShield;
		private GameObject guardMainWeapon;
		/// <summary>
		/// Off-hand from weapon 100, recolored grey. 警卫队 and 警卫队(手枪） both hold this object in the
		/// left hand.
		/// </summary>
		private GameObject guardOffWeapon;
		private GameObject guardBow;
		/// <summary>
		/// Gun from weapon 44, recolored grey. 警卫队(火铳） and 远古警卫队(火铳） both hold it in the right
		/// hand.
		/// </summary>
		private GameObject guardGun;
		private GameObject cannonWeapon;
		private GameObject riotWeapon;
		private GameObject liuBeiGun;
		private GameObject liuBeiProjectile;
		private GameObject midasWeapon;
		private GameObject throwerShield;
		private GameObject pikeWeapon;
		private GameObject regularSword;
		private GameObject pitchfork;
		private GameObject crossbowBattalionWeapon;
		private GameObject sweepRayWeapon;
		private GameObject sweepRayProjectile;
		/// <summary>
		/// Cannon from weapon 84. 神话级坦克 and 古代轻型坦克 both hold this object, so its range, cooldown
		/// and recoil edits apply to both.
		/// </summary>
		private GameObject tankCannon;
		private GameObject qiShieldBlade;
		private GameObject qiShield;
		private GameObject qiArcherBow;
		/// <summary>
		/// Unit base built in 隐形石化者 with its renderers disabled and its attack distances set to 3.
		/// 高阶骸骨法师3号, 高阶骸骨法师2号 and 高阶骸骨达芬奇 use this same object as their UnitBase.
		/// </summary>
		private GameObject invisibleUnitBase;
		private GameObject petrifierWeapon;
		private GameObject sniperRifle;
		/// <summary>
		/// Gun from weapon 69 painted in RX-78.0. 古代突击龙 also puts it in both hands, so the two
		/// units share its paint and range settings.
		/// </summary>
		private GameObject rxGun;
		/// <summary>
		/// Shield from weapon 16 with a single propMaterial slot. RX-78.0 and 自爆卡车 both hold it in
		/// the left hand.
		/// </summary>
		private GameObject rxShield;
		private GameObject childBlade;
		private GameObject childShuriken;
		private GameObject minotaurAxe;
		private GameObject lifeFieldStaff;
		private GameObject shamanSummonLeft;
		private GameObject shamanSummonRight;
		private GameObject angelStaff;
		private GameObject maiGun;
		private GameObject zackBlade;
		private GameObject deserterSword;
		private GameObject prisonerWeapon;
		private GameObject nuggetWeapon;
		private GameObject patientSword;
		private GameObject engineerStaff;
		private GameObject lightStaff;
		private GameObject annaGun;
		private GameObject greenShieldSword;
		private GameObject purpleShieldSword;
		private GameObject greenLance;
		private GameObject purpleLance;
		/// <summary>
		/// Sword from weapon 23. 绿-斯巴达 holds it in the right hand and 紫-斯巴达 in both hands.
		/// </summary>
		private GameObject spartanSword;
		private GameObject truckWeapon;
		private GameObject doctorScalpel;
		private GameObject deadMikeGun;
		/// <summary>
		/// Weapon 47 with a replaced projectile, added MeleeWeapon and CollisionWeapon components,
		/// and a CollisionSound. 麦克(持枪) and 麦克(落魄) both hold it.
		/// </summary>
		private GameObject mikeGun;
		private GameObject scareScalpel;
		private GameObject easeWeapon;
		private GameObject littleSkeletonSword;
		private GameObject forestWitchStaff;
		private GameObject forestWitchBlade;
		private GameObject musketeerRifle;
		private GameObject firearmsWeapon;
		private GameObject smgWeapon;
		/// <summary>
		/// Weapon 49 used by 古代训练标靶 and then reused unchanged, in both hands, by 古代手雷.
		/// </summary>
		private GameObject targetWeapon;
		private GameObject ancientRifle;
		private GameObject skeletonWarriorWeapon;
		private GameObject skeletonBow;
		private GameObject skeletonLordWeapon;
		private GameObject mage3Staff;
		/// <summary>
		/// Melee weapon 30 made in 高阶骸骨法师3号. That unit, 高阶骸骨法师2号 and 高阶骸骨法师 all hold this one
		/// object.
		/// </summary>
		private GameObject mageBlade;
		private GameObject mage2Staff;
		private GameObject mageStaff;
		/// <summary>
		/// Weapons 41 and 40 made in 高阶骸骨达芬奇亲. The last unit block edits them again, so both 达芬奇亲
		/// blueprints end up with those later settings.
		/// </summary>
		private GameObject daVinciRight;
		private GameObject daVinciLeft;
		private GameObject daVinciStaff;

		/// <summary>
		/// Entry point. Sets F and db before MakeUnits runs, since every block reads both. An
		/// exception from the material copy at the start of MakeUnits, or from the faction calls at
		/// its end, is not caught in this class and reaches the caller of Build.
		/// </summary>
		internal static void Build(LegacyFactory factory, LegacyDatabase database)
		{
			// An object initializer is used here; F and db are private, so this is the only place
			// in the shown code where they are set.
			LegacyUnits units = new LegacyUnits
			{
				F = factory,
				db = database
			};
			units.MakeUnits();
		}

		/// <summary>
		/// Runs every unit block in a fixed order and then the faction step. The order carries real
		/// dependencies: riders are built before the mounts that name them, shared weapons and
		/// projectiles before the blocks that reuse them, and propMaterial in 矛 before the units
		/// that paint prop 4. Each catch swallows its exception after logging it, so a failed unit
		/// leaves its field null or half set, and later readers get that value as it stands.
		/// </summary>
		private void MakeUnits()
		{
			// Runs outside any try. If CharacterProps[287] has no Renderer under it, or its
			// renderer has no shared materials, the exception ends MakeUnits before any unit
			// exists.
			iceMaterial = UnityEngine.Object.Instantiate<Material>(db.CharacterProps[287].GetComponentInChildren<Renderer>().sharedMaterials[0]);
			// ---- GRAK PACK ----
			comment = "-------------------GRAK PACK-------------------";
			Debug.Log("grak pack");

			// ---- TRIBAL UNITS ----
			comment = "-------------------TRIBAL-------------------";

			// Every unit block follows this shape: create the blueprint, set clothing and stats,
			// then build and tune weapons, all inside a try whose catch passes the unit name and
			// exception text to Plugin.Warn. Any assignment made before the failing line stays in
			// effect.
			try
			{
				ntr = F.CreateUnit(103, "ntrr", "Zeus_1");
				F.SetClothing(ntr, new int[] { 102 });
				// Seventeen entries are listed with repeats: CombatMoves[44] appears five times
				// and CombatMoves[52] twice. List initialisation and ToArray keep every duplicate,
				// so the final array holds seventeen references.
				ntr.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[44], db.CombatMoves[6], db.CombatMoves[71], db.CombatMoves[2],
                    db.CombatMoves[59], db.CombatMoves[19], db.CombatMoves[10], db.CombatMoves[4],
                    db.CombatMoves[7], db.CombatMoves[52], db.CombatMoves[74], db.CombatMoves[44],
                    db.CombatMoves[44], db.CombatMoves[44], db.CombatMoves[44], db.CombatMoves[52],
                    db.CombatMoves[42]
                }.ToArray();
				// This replaces whatever base CreateUnit put on the blueprint; the health set on
				// the next line is also written after CreateUnit.
				ntr.UnitBase = db.UnitBases[16];
				ntr.health = 40000f;

				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				// One object fills both hands, so the renderer, component, damage and cooldown
				// edits below apply to both sides at once.
				ntrWeapon = F.CreateWeapon(33, "jian");
				ntr.RightWeapon = ntrWeapon;
				ntr.LeftWeapon = ntrWeapon;
				ntrWeaponRenderers = ntrWeapon.GetComponentsInChildren<Renderer>();
				for (int i = 0; i < ntrWeaponRenderers.Length; i++)
				{
					ntrWeaponRenderers[i].enabled = false;
				}
				// ThorHammer goes on the GameObject that carries the first CollisionWeapon found,
				// which may be a child rather than the weapon root. The new component is
				// explicitly marked enabled.
				ntrWeapon.GetComponentInChildren<CollisionWeapon>()
                    .gameObject.AddComponent<ThorHammer>().enabled = true;
				// The same search is repeated. GetComponentInChildren returns the first match
				// starting from the root, so it reaches the same CollisionWeapon that received
				// ThorHammer just above.
				ntrWeapon.GetComponentInChildren<CollisionWeapon>().damage = 400000000f;
				ntrWeapon.GetComponent<MeleeWeapon>().internalCooldown = 1f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] ntrr failed: " + ex); }

			try
			{
				// If this block fails, unitBlueprint stays null, and both 战车 rider arrays and the
				// 货车 rider array hold null in that slot.
				unitBlueprint = F.CreateUnit(15, "阿瓦隆弓箭小子", "Icons_128x128_NeonGravity");
                F.SetClothing(unitBlueprint, new[] { 283, 229, 150, 142, 371 });
                unitBlueprint.objectsToSpawnAsChildren = new List<GameObject> { db.CombatMoves[58] }.ToArray();
				unitBlueprint.health = 200f;
				unitBlueprint.movementSpeedMuiltiplier = 0.6f;
				// The chained assignment puts one weapon object, created from index 26, in both
				// hands.
				unitBlueprint.LeftWeapon = unitBlueprint.RightWeapon = F.CreateWeapon(26, "Midas' Touch");

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 阿瓦隆弓箭小子 failed: " + ex); }

			try
			{
				// This block also defines propMaterial, which nine later places depend on. A
				// failure before that point leaves it null for all of them.
				unitBlueprint2 = F.CreateUnit(15, "矛", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint2, new[] { 291, 306, 148, 58, 227, 303 });
				// DestroyImmediate removes the component at once rather than at the end of the
				// frame, so the prop no longer has a TeamColor when the lines below read it.
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint2.m_props, 0));
				spearPropRenderers = F.PropComps<Renderer>(unitBlueprint2.m_props, 0);
				for (int i = 0; i < spearPropRenderers.Length; i++)
				{
					spearPropRenderers[i].enabled = false;
				}
				propMaterial = F.SharedMaterial(unitBlueprint2.m_props, 0, 0);
				// All four slots receive the same material reference. The four PaintMaterial calls
				// below then handle slot indices 1, 0, 2 and 3, one each, so every slot of the
				// four-element array is painted. The same five lines recur for prop 4 of 恐惧剑士,
				// 黑锐连弩手, 黑锐练枪手, 黑锐贫刀战士, 黑锐连弩手pao, 暗精灵轮枪领主 and 扫荡射线.
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint2.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint2.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint2.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint2.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint2.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint2.health = 200f;

				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				// Right hand gets weapon 21 and left hand weapon 20, kept in fields.
				spearWeapon = F.CreateWeapon(21, "jian");
				spearShield = F.CreateWeapon(20, "jian");
				unitBlueprint2.RightWeapon = spearWeapon;
				unitBlueprint2.LeftWeapon = spearShield;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 矛 failed: " + ex); }

			try
			{
				// Same clothing list as 矛. It reuses propMaterial rather than capturing its own,
				// and it removes TeamColor from prop 4 as well as prop 0.
				unitBlueprint3 = F.CreateUnit(15, "恐惧剑士", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint3, new[] { 291, 306, 148, 58, 227, 303 });
                unitBlueprint3.objectsToSpawnAsChildren = new List<GameObject> { db.CombatMoves[44] }.ToArray();
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint3.m_props, 0));
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint3.m_props, 4));
				fearPropRenderers = F.PropComps<Renderer>(unitBlueprint3.m_props, 0);
				for (int i = 0; i < fearPropRenderers.Length; i++)
				{
					fearPropRenderers[i].enabled = false;
				}
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint3.health = 200f;

				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				fearSword = F.CreateWeapon(13, "jian");
				fearShield = F.CreateWeapon(20, "jian");
				// These four AddComponent calls work on spearWeapon from the 矛 block, not on
				// fearSword. ShootPosition and ForcePoint go on its child named ForcePoint, and
				// the hand markers go on its RightHand and LeftHand children. If 矛 never created
				// spearWeapon, the first call throws, and fearSword and fearShield exist but are
				// not yet assigned to this blueprint's hands.
				TransformExtensions.FindChildRecursive(spearWeapon.transform, "ForcePoint").gameObject.AddComponent<ShootPosition>();
				TransformExtensions.FindChildRecursive(spearWeapon.transform, "ForcePoint").gameObject.AddComponent<ForcePoint>();
				TransformExtensions.FindChildRecursive(spearWeapon.transform, "RightHand").gameObject.AddComponent<HandRight>();
				TransformExtensions.FindChildRecursive(spearWeapon.transform, "LeftHand").gameObject.AddComponent<HandLeft>();
				unitBlueprint3.RightWeapon = fearSword;
				unitBlueprint3.LeftWeapon = fearShield;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 恐惧剑士 failed: " + ex); }

			try
			{
				// From here on, unitBlueprint3 refers to 黑锐连弩手. The 恐惧剑士 blueprint made in the
				// previous block is no longer held by any field of this class.
				unitBlueprint3 = F.CreateUnit(16, "黑锐连弩手", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint3, new[] { 291, 306, 148, 58, 227, 303 });
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint3.m_props, 0));
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint3.m_props, 4));
				rapidCrossbowPropRenderers = F.PropComps<Renderer>(unitBlueprint3.m_props, 0);
				for (int i = 0; i < rapidCrossbowPropRenderers.Length; i++)
				{
					rapidCrossbowPropRenderers[i].enabled = false;
				}
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint3.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint3.health = 140f;
				unitBlueprint3.costTweak = 140f;

				comment = "-------------------TRIBAL-------------------";
				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				// Weapon 77 tuned to 13 objects per use, a range of 30 and a cooldown of 7. Its
				// projectile is then swapped for the object F.CreateObject returns.
				rapidCrossbow = F.CreateWeapon(77, "jian");
				rapidCrossbow.GetComponent<Weapon>().maxRange = 30f;
				rapidCrossbow.GetComponent<RangeWeapon>().numberOfObjects = 13;
				rapidCrossbow.GetComponent<RangeWeapon>().internalCooldown = 7f;
				unitBlueprint3.RightWeapon = rapidCrossbow;
				// ObjectToSpawn is pointed at the object F.CreateObject returns when given
				// db.Weapons[77]'s projectile. Later edits to rapidCrossbowProjectile reach every weapon
				// that references it.
				rapidCrossbowProjectile = F.CreateObject(db.Weapons[77].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				rapidCrossbow.GetComponent<RangeWeapon>().ObjectToSpawn = rapidCrossbowProjectile;

				comment = "COMBAT MOVES";
				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 黑锐连弩手 failed: " + ex); }

			try
			{
				// Uses the same prop handling as 黑锐连弩手. Its costTweak is 1400, ten times the 140
				// used by the neighbouring blocks.
				unitBlueprint4 = F.CreateUnit(16, "黑锐练枪手", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint4, new[] { 291, 306, 148, 58, 227, 303 });
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint4.m_props, 0));
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint4.m_props, 4));
				spearLauncherPropRenderers = F.PropComps<Renderer>(unitBlueprint4.m_props, 0);
				for (int i = 0; i < spearLauncherPropRenderers.Length; i++)
				{
					spearLauncherPropRenderers[i].enabled = false;
				}
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint4.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint4.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint4.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint4.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint4.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint4.health = 140f;
				unitBlueprint4.costTweak = 1400f;

				comment = "-------------------TRIBAL-------------------";
				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				// Weapon 68 tuned to 13 objects with a spread of 4 and a cooldown of 3.
				spearLauncher = F.CreateWeapon(68, "jian");
				spearLauncher.GetComponent<Weapon>().maxRange = 30f;
				spearLauncher.GetComponent<RangeWeapon>().numberOfObjects = 13;
				spearLauncher.GetComponent<RangeWeapon>().spread = 4f;
				spearLauncher.GetComponent<RangeWeapon>().internalCooldown = 3f;
				unitBlueprint4.RightWeapon = spearLauncher;
				spearProjectile = F.CreateObject(db.Weapons[68].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				spearLauncher.GetComponent<RangeWeapon>().ObjectToSpawn = spearProjectile;
				// The hit list is replaced, not appended to, with a one-entry array. Its only
				// object is the objectToSpawn of the first SpawnObject found under
				// CombatMoves[50]. The same replacement is done for liuBeiProjectile and
				// sweepRayProjectile.
				spearProjectile.GetComponentInChildren<ProjectileHit>().objectsToSpawn = new ObjectToSpawn[]
				{
                    new ObjectToSpawn
                    {
                        objectToSpawn = db.CombatMoves[50].GetComponentInChildren<SpawnObject>().objectToSpawn
                    }
				};

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 黑锐练枪手 failed: " + ex); }

			try
			{
				// Prop 0 keeps its renderers here, unlike 矛 and the crossbow units; only its
				// TeamColor is removed.
				unitBlueprint5 = F.CreateUnit(16, "黑锐贫刀战士", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint5, new[] { 291, 306, 148, 58, 227, 303 });
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint5.m_props, 0));
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint5.m_props, 4));
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint5.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint5.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint5.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint5.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint5.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint5.health = 140f;
				unitBlueprint5.costTweak = 140f;

				comment = "-------------------TRIBAL-------------------";
				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				bladeGun = F.CreateWeapon(44, "jian");
				bladeSabre = F.CreateWeapon(95, "jian");
				bladeGun.GetComponent<Weapon>().maxRange = 40f;
				bladeGun.GetComponent<RangeWeapon>().numberOfObjects = 5;
				bladeGun.GetComponent<RangeWeapon>().spread = 40f;
				bladeGun.GetComponent<RangeWeapon>().internalCooldown = 2f;
				bladeGun.GetComponent<RangeWeapon>().force = 1f;
				// The component's transform is the weapon root's transform, so this sets the whole
				// weapon to exactly 0.4 on every axis, whatever scale it had before. 暗精灵轮枪领主's gun
				// gets the same scale.
				bladeGun.GetComponent<RangeWeapon>().transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
				unitBlueprint5.RightWeapon = bladeGun;
				unitBlueprint5.LeftWeapon = bladeSabre;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 黑锐贫刀战士 failed: " + ex); }

			try
			{
				// The clothing list leaves out 291, which the other 黑锐 blocks put first.
				unitBlueprint6 = F.CreateUnit(16, "黑锐连弩手pao", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint6, new[] { 306, 148, 58, 227, 303 });
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint6.m_props, 0));
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint6.m_props, 4));
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint6.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint6.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint6.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint6.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint6.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint6.health = 140f;
				unitBlueprint6.costTweak = 140f;

				comment = "-------------------TRIBAL-------------------";
				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				// Built from weapon 77 like rapidCrossbow, but its projectile is made from weapon
				// 44's ObjectToSpawn, and its range (300) and object count (130000) are far
				// higher.
				rapidCrossbowPao = F.CreateWeapon(77, "jian");
				rapidCrossbowPao.GetComponent<Weapon>().maxRange = 300f;
				rapidCrossbowPao.GetComponent<RangeWeapon>().numberOfObjects = 130000;
				rapidCrossbowPao.GetComponent<RangeWeapon>().internalCooldown = 1f;
				rapidCrossbowPao.GetComponent<RangeWeapon>().delayPerSpawn = 0.1f;
				rapidCrossbowPao.GetComponent<RangeWeapon>().extraCDInMelee = 0.1f;
				rapidCrossbowPao.GetComponent<RangeWeapon>().extraSpreadInMelee = 0.1f;
				rapidCrossbowPao.GetComponent<RangeWeapon>().fallTime = 1f;
				rapidCrossbowPao.GetComponent<RangeWeapon>().torsoRecoil = 0.5f;
				rapidCrossbowPao.GetComponent<RangeWeapon>().shootRecoil = 0.5f;
				unitBlueprint6.RightWeapon = rapidCrossbowPao;
				rapidCrossbowPaoProjectile = F.CreateObject(db.Weapons[44].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				rapidCrossbowPao.GetComponent<RangeWeapon>().ObjectToSpawn = rapidCrossbowPaoProjectile;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 黑锐连弩手pao failed: " + ex); }

			try
			{
				// Its list of five moves contains CombatMoves[50] three times, kept as three
				// separate references. Both hands are cleared.
				unitBlueprint7 = F.CreateUnit(16, "暗精灵轮枪领主骑马", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint7, new int[0]);
				unitBlueprint7.health = 1400f;
				unitBlueprint7.costTweak = 1f;
				unitBlueprint7.UnitBase = db.UnitBases[27];
				unitBlueprint7.movementSpeedMuiltiplier = 30f;
				unitBlueprint7.RightWeapon = null;
				unitBlueprint7.LeftWeapon = null;
                // The array is built after the weapons are set to null, so its contents do not
                // depend on the weapon lines.
                unitBlueprint7.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[88], db.CombatMoves[52], db.CombatMoves[50],
                    db.CombatMoves[50], db.CombatMoves[50]
                }.ToArray();

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 暗精灵轮枪领主骑马 failed: " + ex); }

			try
			{
				unitBlueprint8 = F.CreateUnit(16, "暗精灵轮枪领主", "Icons_128x128_NeonGravity");
				// The list is passed as written, with 291 and 346 each appearing twice.
				F.SetClothing(unitBlueprint8, new[]
				{
                    291, 306, 148, 58, 227, 303,
                    291, 358, 359, 110, 111, 113, 79, 352, 346, 346
				});
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint8.m_props, 0));
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint8.m_props, 4));
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint8.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint8.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint8.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint8.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint8.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint8.health = 3000f;
				unitBlueprint8.costTweak = 140f;
				// If 暗精灵轮枪领主骑马 failed, the one-element array passed here holds null.
				F.SetRiders(unitBlueprint8, new[] { unitBlueprint7 });

				comment = "COMBAT MOVES";
				// Same weapon indices as 黑锐贫刀战士, with a gun at 50 objects and range 20 and a sabre
				// whose first CollisionWeapon gets 3000 damage.
				lordGun = F.CreateWeapon(44, "jian");
				lordBlade = F.CreateWeapon(95, "jian");
				lordGun.GetComponent<Weapon>().maxRange = 20f;
				lordGun.GetComponent<RangeWeapon>().numberOfObjects = 50;
				lordGun.GetComponent<RangeWeapon>().spread = 4f;
				lordGun.GetComponent<RangeWeapon>().internalCooldown = 2f;
				lordGun.GetComponent<RangeWeapon>().force = 1f;
				lordGun.GetComponent<RangeWeapon>().torsoRecoil = 0.1f;
				lordGun.GetComponent<RangeWeapon>().shootRecoil = 0.1f;
				lordBlade.GetComponentInChildren<CollisionWeapon>().damage = 3000f;
				lordGun.GetComponent<RangeWeapon>().transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
				unitBlueprint8.RightWeapon = lordGun;
				unitBlueprint8.LeftWeapon = lordBlade;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 暗精灵轮枪领主 failed: " + ex); }

			try
			{
				// Reuses the long clothing list of 暗精灵轮枪领主. All other stats come from the single
				// UnitStats call.
				unitBlueprint9 = F.CreateUnit(16, "上古巨龙", "Icons_128x128_Torcher01");
				F.SetClothing(unitBlueprint9, new[]
				{
                    291, 306, 148, 58, 227, 303,
                    291, 358, 359, 110, 111, 113, 79, 352, 346, 346
				});
				F.UnitStats(unitBlueprint9,
                    500f, true, 160, 10000f, 2f, 200f, 1f, 1.1f, 1.1f, 6f, true,
                    null, null, null);

				comment = "COMBAT MOVES";
				// One gun object fills both hands. Its cooldown is set after the assignment and
				// still reaches both hands, because the blueprint holds a reference to the object
				// rather than a snapshot.
				dragonWeapon = F.CreateWeapon(44, "jian");
				F.CreateWeapon(69, "jian");
				unitBlueprint9.RightWeapon = dragonWeapon;
				unitBlueprint9.LeftWeapon = dragonWeapon;
				dragonWeapon.GetComponent<RangeWeapon>().internalCooldown = 1.2f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 上古巨龙 failed: " + ex); }

			try
			{
				// The size range is 0.5 to 0.6, and it uses the same UnitBases[19] as the second
				// 连射炮, 神话级坦克 and 古代轻型坦克.
				unitBlueprint10 = F.CreateUnit(16, "连射炮", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint10, new int[0]);
				unitBlueprint10.health = 2000f;
				unitBlueprint10.costTweak = 140f;
				unitBlueprint10.maxSizeRandom = 0.6f;
				unitBlueprint10.minSizeRandom = 0.5f;
				unitBlueprint10.UnitBase = db.UnitBases[19];

				comment = "-------------------TRIBAL-------------------";
				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				// Weapon 85 fires 4 objects with a cooldown of 0.1. Its projectile comes from
				// weapon 64, not weapon 85.
				rapidCannon = F.CreateWeapon(85, "jian");
				rapidCannon.GetComponent<Weapon>().maxRange = 300f;
				rapidCannon.GetComponent<RangeWeapon>().numberOfObjects = 4;
				rapidCannon.GetComponent<RangeWeapon>().internalCooldown = 0.1f;
				unitBlueprint10.RightWeapon = rapidCannon;
				rapidCannonProjectile = F.CreateObject(db.Weapons[64].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				rapidCannon.GetComponent<RangeWeapon>().ObjectToSpawn = rapidCannonProjectile;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 连射炮 failed: " + ex); }

			try
			{
				// A mount carrying three earlier blueprints in this order: 阿瓦隆弓箭小子, 连射炮 and 上古巨龙.
				// Any of them that failed appears as null in the array.
				unitBlueprint11 = F.CreateUnit(15, "战车", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint11, new int[0]);
				unitBlueprint11.health = 1400f;
				unitBlueprint11.costTweak = 140f;
				unitBlueprint11.movementSpeedMuiltiplier = 4f;
				unitBlueprint11.maxSizeRandom = 1.5f;
				unitBlueprint11.minSizeRandom = 1.4f;
				unitBlueprint11.UnitBase = db.UnitBases[3];
				F.SetRiders(unitBlueprint11, new[] { unitBlueprint, unitBlueprint10, unitBlueprint9 });
				unitBlueprint11.RightWeapon = null;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 战车 failed: " + ex); }

			try
			{
				// Clothing lists 94 twice. The sword gets 500 damage and the shield 240, each
				// written to the first CollisionWeapon under that weapon.
				unitBlueprint12 = F.CreateUnit(15, "希腊卫队", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint12, new[]
				{
                    83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94,
                    78, 104, 394, 80, 94, 81
				});
                unitBlueprint12.objectsToSpawnAsChildren = new List<GameObject>
                {
                    db.CombatMoves[40], db.CombatMoves[44]
                }.ToArray();
				unitBlueprint12.health = 2000f;
				unitBlueprint12.costTweak = 100f;

				comment = "COMBAT MOVES";
				greekSword = F.CreateWeapon(13, "jian");
				greekShield = F.CreateWeapon(22, "jian");
				unitBlueprint12.RightWeapon = greekSword;
				unitBlueprint12.LeftWeapon = greekShield;
				greekSword.GetComponentInChildren<CollisionWeapon>().damage = 500f;
				greekShield.GetComponentInChildren<CollisionWeapon>().damage = 240f;
				greekSword.GetComponent<MeleeWeapon>().internalCooldown = 1f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 希腊卫队 failed: " + ex); }

			try
			{
				// The first of three guard units sharing the same first twelve clothing indices.
				// guardOffWeapon from this block is reused by 警卫队(手枪）.
				unitBlueprint13 = F.CreateUnit(15, "警卫队", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint13, new[]
				{
                    50, 51, 52, 53, 66, 395, 119, 170, 353, 316, 317, 318,
                    52, 71, 83, 104, 394, 393
				});
				unitBlueprint13.health = 200f;
				unitBlueprint13.costTweak = 100f;

				comment = "COMBAT MOVES";
				guardMainWeapon = F.CreateWeapon(13, "jian");
				guardOffWeapon = F.CreateWeapon(100, "jian");
				guardOffWeaponRenderers = guardOffWeapon.GetComponentsInChildren<MeshRenderer>();
				this.guardOffWeaponColor = default(Color);
				// Example with one renderer holding two materials: material first sets slot 0 to
				// (0, 15, 0), then the inner loop writes grey to slot 0 and slot 1, so both end
				// grey. Renderer.material and materials refer to the renderer's own instanced
				// materials, so the edits change this weapon and not its source asset.
				for (int i = 0; i < guardOffWeaponRenderers.Length; i++)
				{
					guardOffWeaponRenderers[i].material.color = new Color(0f, 15f, 0f);
					for (int j = 0; j < guardOffWeaponRenderers[i].materials.Length; j++)
					{
						switch (j)
						{
                            case 0: this.guardOffWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
                            case 1: this.guardOffWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
                            case 2: this.guardOffWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
                            default: this.guardOffWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
						}
						guardOffWeaponRenderers[i].materials[j].color = this.guardOffWeaponColor;
					}
				}
				unitBlueprint13.RightWeapon = guardMainWeapon;
				unitBlueprint13.LeftWeapon = guardOffWeapon;
				guardMainWeapon.GetComponent<MeleeWeapon>().internalCooldown = 1f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 警卫队 failed: " + ex); }

			try
			{
				// A bow from weapon 14 with a cooldown of 3. No weapon from this block is reused
				// elsewhere.
				unitBlueprint14 = F.CreateUnit(16, "警卫队(弓）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint14, new[]
				{
                    50, 51, 52, 53, 66, 395, 119, 170, 353, 316, 317, 318,
                    104, 394, 393
				});
				unitBlueprint14.health = 120f;
				unitBlueprint14.costTweak = 100f;

				comment = "COMBAT MOVES";
				guardBow = F.CreateWeapon(14, "jian");
				guardBow.GetComponent<RangeWeapon>().internalCooldown = 3f;
				unitBlueprint14.RightWeapon = guardBow;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 警卫队(弓） failed: " + ex); }

			try
			{
				unitBlueprint15 = F.CreateUnit(16, "警卫队(火铳）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint15, new[]
				{
                    50, 51, 52, 53, 66, 395, 119, 170, 353, 316, 317, 318,
                    104, 394, 393
				});
				unitBlueprint15.health = 120f;
				unitBlueprint15.costTweak = 100f;

				comment = "COMBAT MOVES";
				// Same recolor loop as guardOffWeapon. The gun is kept in a field because
				// 远古警卫队(火铳） takes it unchanged.
				guardGun = F.CreateWeapon(44, "jian");
				guardGunRenderers = guardGun.GetComponentsInChildren<MeshRenderer>();
				this.guardGunColor = default(Color);
				for (int i = 0; i < guardGunRenderers.Length; i++)
				{
					guardGunRenderers[i].material.color = new Color(0f, 15f, 0f);
					for (int j = 0; j < guardGunRenderers[i].materials.Length; j++)
					{
						switch (j)
						{
                            case 0: this.guardGunColor = new Color(0.35f, 0.35f, 0.35f); break;
                            case 1: this.guardGunColor = new Color(0.35f, 0.35f, 0.35f); break;
                            case 2: this.guardGunColor = new Color(0.35f, 0.35f, 0.35f); break;
                            default: this.guardGunColor = new Color(0.35f, 0.35f, 0.35f); break;
						}
						guardGunRenderers[i].materials[j].color = this.guardGunColor;
					}
				}
				unitBlueprint15.RightWeapon = guardGun;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 警卫队(火铳） failed: " + ex); }

			try
			{
				unitBlueprint16 = F.CreateUnit(16, "警卫队(手枪）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint16, new[]
				{
                    50, 51, 52, 53, 66, 395, 119, 170, 353, 316, 317, 318,
                    104, 394, 393
				});
				unitBlueprint16.health = 120f;
				unitBlueprint16.costTweak = 100f;

				comment = "COMBAT MOVES";
				// Left hand is guardOffWeapon from 警卫队, and it is null here if that block failed
				// before creating it.
				guardPistol = F.CreateWeapon(69, "jian");
				unitBlueprint16.RightWeapon = guardPistol;
				unitBlueprint16.LeftWeapon = guardOffWeapon;

				comment = "COMBAT MOVES";
				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 警卫队(手枪） failed: " + ex); }

			try
			{
				// Has no weapon of its own. It takes guardGun from 警卫队(火铳）, so its right hand is
				// null if that block never created it.
				unitBlueprint17 = F.CreateUnit(16, "远古警卫队(火铳）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint17, new[]
				{
                    20, 16, 6, 3, 129, 130, 389, 17, 392, 390, 116, 19, 18, 15
				});
				unitBlueprint17.health = 120f;
				unitBlueprint17.costTweak = 100f;

				comment = "COMBAT MOVES";
				unitBlueprint17.RightWeapon = guardGun;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 远古警卫队(火铳） failed: " + ex); }

			try
			{
				// Uses the same name string as the first 连射炮, but it is a separate CreateUnit
				// call, with 远古警卫队(火铳） as rider and its own cannon from weapon 85 at range 60.
				unitBlueprint18 = F.CreateUnit(16, "连射炮", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint18, new int[0]);
				unitBlueprint18.health = 2000f;
				unitBlueprint18.costTweak = 140f;
				unitBlueprint18.UnitBase = db.UnitBases[19];
				F.SetRiders(unitBlueprint18, new[] { unitBlueprint17 });

				comment = "COMBAT MOVES";
				cannonWeapon = F.CreateWeapon(85, "jian");
				cannonWeapon.GetComponent<Weapon>().maxRange = 60f;
				cannonWeapon.GetComponent<RangeWeapon>().internalCooldown = 0.1f;
				unitBlueprint18.RightWeapon = cannonWeapon;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 连射炮 failed: " + ex); }

			try
			{
				// Same stats and base as the first 战车. The second and third riders are the second
				// 连射炮 and 远古警卫队(火铳）, in place of 连射炮 and 上古巨龙.
				unitBlueprint19 = F.CreateUnit(15, "战车", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint19, new int[0]);
				unitBlueprint19.health = 1400f;
				unitBlueprint19.costTweak = 140f;
				unitBlueprint19.movementSpeedMuiltiplier = 4f;
				unitBlueprint19.maxSizeRandom = 1.5f;
				unitBlueprint19.minSizeRandom = 1.4f;
				unitBlueprint19.UnitBase = db.UnitBases[3];
				F.SetRiders(unitBlueprint19, new[] { unitBlueprint, unitBlueprint18, unitBlueprint17 });
				unitBlueprint19.RightWeapon = null;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 战车 failed: " + ex); }

			try
			{
				// Sets two-handed holding before the pistol is created; the flag belongs to the
				// blueprint, so the order of these two lines does not matter.
				unitBlueprint20 = F.CreateUnit(16, "日属警视厅", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint20, new[]
				{
                    131, 132, 133, 134, 135, 136, 143, 301, 303, 329, 378
				});
				unitBlueprint20.health = 120f;
				unitBlueprint20.costTweak = 100f;

				comment = "COMBAT MOVES";
				unitBlueprint20.holdinigWithTwoHands = true;
				policePistol = F.CreateWeapon(69, "jian");
				unitBlueprint20.RightWeapon = policePistol;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 日属警视厅 failed: " + ex); }

			try
			{
				// Same clothing as 警卫队, with a single weapon 20 recolored by the same loop pattern
				// and a melee cooldown of 1.
				unitBlueprint21 = F.CreateUnit(15, "警卫队（防叛乱）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint21, new[]
				{
                    50, 51, 52, 53, 66, 395, 119, 170, 353, 316, 317, 318,
                    52, 71, 83, 104, 394, 393
				});
				unitBlueprint21.health = 300f;
				unitBlueprint21.costTweak = 100f;

				comment = "COMBAT MOVES";
				riotWeapon = F.CreateWeapon(20, "jian");
				riotWeaponRenderers = riotWeapon.GetComponentsInChildren<MeshRenderer>();
				this.riotWeaponColor = default(Color);
				for (int i = 0; i < riotWeaponRenderers.Length; i++)
				{
					riotWeaponRenderers[i].material.color = new Color(0f, 15f, 0f);
					for (int j = 0; j < riotWeaponRenderers[i].materials.Length; j++)
					{
						switch (j)
						{
                            case 0: this.riotWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
                            case 1: this.riotWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
                            case 2: this.riotWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
                            case 3: this.riotWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
                            default: this.riotWeaponColor = new Color(0.35f, 0.35f, 0.35f); break;
						}
						riotWeaponRenderers[i].materials[j].color = this.riotWeaponColor;
					}
				}
				unitBlueprint21.RightWeapon = riotWeapon;
				riotWeapon.GetComponent<MeleeWeapon>().internalCooldown = 1f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 警卫队（防叛乱） failed: " + ex); }

			try
			{
				// Prop 1 loses its TeamColor immediately, then its SkinnedMeshRenderers are
				// recolored to (0.6, 0.35, 0.35) in every slot.
				unitBlueprint22 = F.CreateUnit(15, "刘备", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint22, new[]
				{
                    300, 303, 308, 305
				});
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint22.m_props, 1));
				liuBeiPropRenderers = F.PropComps<SkinnedMeshRenderer>(unitBlueprint22.m_props, 1);
				this.liuBeiPropColor = default(Color);
				for (int i = 0; i < liuBeiPropRenderers.Length; i++)
				{
					liuBeiPropRenderers[i].material.color = new Color(0f, 15f, 0f);
					for (int j = 0; j < liuBeiPropRenderers[i].materials.Length; j++)
					{
						switch (j)
						{
                            case 0: this.liuBeiPropColor = new Color(0.6f, 0.35f, 0.35f); break;
                            case 1: this.liuBeiPropColor = new Color(0.6f, 0.35f, 0.35f); break;
                            case 2: this.liuBeiPropColor = new Color(0.6f, 0.35f, 0.35f); break;
                            case 3: this.liuBeiPropColor = new Color(0.6f, 0.35f, 0.35f); break;
                            default: this.liuBeiPropColor = new Color(0.6f, 0.35f, 0.35f); break;
						}
						liuBeiPropRenderers[i].materials[j].color = this.liuBeiPropColor;
					}
				}
				unitBlueprint22.health = 4000f;
				unitBlueprint22.costTweak = 100f;

				comment = "COMBAT MOVES";
				liuBeiGun = F.CreateWeapon(69, "jian");
				F.CreateWeapon(13, "jian");
				// The projectile comes from weapon 44 while the gun is weapon 69. It fires 30
				// objects at range 300, and each hit spawns the CombatMoves[50] object.
				liuBeiProjectile = F.CreateObject(db.Weapons[44].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				liuBeiGun.GetComponent<RangeWeapon>().ObjectToSpawn = liuBeiProjectile;
				liuBeiGun.GetComponent<RangeWeapon>().maxRange = 300f;
				liuBeiGun.GetComponent<RangeWeapon>().numberOfObjects = 30;
				liuBeiProjectile.GetComponentInChildren<ProjectileHit>().objectsToSpawn = new ObjectToSpawn[]
				{
                    new ObjectToSpawn
                    {
                        objectToSpawn = db.CombatMoves[50].GetComponentInChildren<SpawnObject>().objectToSpawn
                    }
				};
				unitBlueprint22.RightWeapon = liuBeiGun;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 刘备 failed: " + ex); }

			try
			{
				// UnitStats here is the first call in this class that passes sound references
				// other than the Tribal Club ones used in most later blocks.
				midas = F.CreateUnit(96, "图尔荪警卫队", "King_1");
				F.SetClothing(midas, new[]
				{
                    50, 51, 52, 53, 66, 395, 119, 170, 353, 316, 317, 318,
                    52, 71, 83, 104, 394, 393
				});
				F.UnitStats(midas,
                    300f, true, 300, 10000f, 1.4f, 100f, 1f, 1f, 1.2f, 3f, false,
                    "Footsteps/Medium", "Tribal Attack Vocals/Thrower_Boulder",
                    "Tribal Death Vocals/Thrower_Boulder");

				comment = "WEAPONS";
				midasWeapon = F.CreateWeapon(26, "Midas' Touch");
				// The effect is taken from the projectile of weapon 91: its ObjectToSpawn, then
				// the first ProjectileHitAddEffect under it, then that component's EffectPrefab.
				midasEffect = F.CreateEffect<UnitEffectBase>(
                    db.Weapons[91].GetComponent<RangeWeapon>()
                     .ObjectToSpawn.GetComponentInChildren<ProjectileHitAddEffect>().EffectPrefab, "Gold");
				midas.RightWeapon = midasWeapon;
				midas.LeftWeapon = midasWeapon;
				// MeleeWeaponAddEffect goes on the weapon root and receives midasEffect. The
				// edits made to midasEffect further down still reach the weapon, because both
				// refer to one object.
				midasWeapon.AddComponent<MeleeWeaponAddEffect>().EffectPrefab = midasEffect;
				// These three edits change how the melee weapon connects: damage outside a swing
				// is allowed, curveForce becomes 1.5 times its created value (for example 10
				// becomes 15), and the stick time is zeroed.
				midasWeapon.GetComponent<MeleeWeapon>().canDealDamageOutSideOfSwing = true;
				midasWeapon.GetComponent<MeleeWeapon>().curveForce *= 1.5f;
				midasWeapon.GetComponentInChildren<MeleeWeaponStick>().time = 0f;
				midasEffect.GetComponentInChildren<Effect_IceArrow>().iceMaterial = iceMaterial;
				midasEffect.GetComponentInChildren<Effect_IceArrow>().amount = 100000f;
				midasEffect.GetComponentInChildren<PlaySoundEffect>().SoundRef = "Effects/Telekanesis";
				// EditMeleeWeapon runs last, so any field it writes replaces the direct settings
				// above.
				F.EditMeleeWeapon(midasWeapon, 1.6f, 1.4f, 10f, 120f, 2f, 10f);

				comment = "COMBAT MOVES";
				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 图尔荪警卫队 failed: " + ex); }

			try
			{
				// The first unit of the Armers faction. Its combat move array is set to empty
				// rather than left as created.
				unitBlueprint23 = F.CreateUnit(16, "巴伐利亚投矛手", "Icons_128x128_Spear_Stoneage01");
				F.SetClothing(unitBlueprint23, new[] { 170, 175, 79, 30, 29, 81, 98, 46 });
				comment = "COMBAT MOVES";
                unitBlueprint23.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
				comment = "STATS";
				F.UnitStats(unitBlueprint23, 260f, true, 120, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Set after UnitStats, so this -200 stands even if UnitStats writes costTweak.
				unitBlueprint23.costTweak = -200f;
				comment = "WEAPONS";
				throwerShield = F.CreateWeapon(29, "dun");
				throwerSpear = F.CreateWeapon(2, "mao");
				unitBlueprint23.RightWeapon = throwerSpear;
				unitBlueprint23.LeftWeapon = throwerShield;
				// Only the shield goes through EditMeleeWeapon; the spear keeps the values from
				// CreateWeapon.
				F.EditMeleeWeapon(throwerShield, 1.2f, 1.6f, 160f, 180f, 2f, 10f);

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 巴伐利亚投矛手 failed: " + ex); }

			try
			{
				unitBlueprint24 = F.CreateUnit(22, "低地长枪兵", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint24, new[] { 260, 254, 37, 53, 81, 49, 59 });
				comment = "COMBAT MOVES";
                unitBlueprint24.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
				comment = "STATS";
				F.UnitStats(unitBlueprint24, 180f, true, 120, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint24.costTweak = -100f;
				comment = "WEAPONS";
				// The assignment expression yields the created weapon, so pikeWeapon and
				// RightWeapon hold the same object.
				pikeWeapon = unitBlueprint24.RightWeapon = F.CreateWeapon(21, "mao");
				F.PaintMaterial(pikeWeapon.GetComponentInChildren<MeshRenderer>(), 1, new Color(0.7f, 0.35f, 0f));
				F.EditMeleeWeapon(pikeWeapon, 1.2f, 1.6f, 100f, 120f, 2f, 10f);
				// Written after EditMeleeWeapon, so range 4.4 and cooldown 2 hold over whatever
				// that call set.
				pikeWeapon.GetComponent<Weapon>().maxRange = 4.4f;
				pikeWeapon.GetComponent<Weapon>().internalCooldown = 2f;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 低地长枪兵 failed: " + ex); }

			try
			{
				unitBlueprint25 = F.CreateUnit(15, "正规军（持盾）", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint25, new[] { 48, 49, 50, 51, 52, 53 });
				comment = "COMBAT MOVES";
				comment = "STATS";
				// UnitStats is called without setting objectsToSpawnAsChildren first, unlike the
				// three neighbouring Armers blocks, so this unit keeps the moves CreateUnit gave
				// it.
				F.UnitStats(unitBlueprint25, 180f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				regularSword = F.CreateWeapon(13, "jian");
				F.EditMeleeWeapon(regularSword, 1.2f, 1.6f, 180f, 3f, 2f, 10f);
				unitBlueprint25.RightWeapon = regularSword;
				// The cooldown, range and scale come after EditMeleeWeapon and therefore hold over
				// it. The scale stretches the sword 1.4 times along y only.
				regularSword.GetComponent<MeleeWeapon>().internalCooldown = 0.6f;
				regularSword.GetComponent<Weapon>().maxRange = 1.5f;
				regularSword.transform.localScale = new Vector3(1f, 1.4f, 1f);
				unitBlueprint25.RightWeapon = regularSword;
				// fearShield is the off-hand made from index 20 in 恐惧剑士. 绿-盾牌 and 紫-盾牌 hold the
				// same object.
				unitBlueprint25.LeftWeapon = fearShield;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 正规军（持盾） failed: " + ex); }

			try
			{
				unitBlueprint26 = F.CreateUnit(8, "高卢细农", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint26, new[] { 37, 38, 30, 29, 81, 46 });
				comment = "COMBAT MOVES";
                unitBlueprint26.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
				comment = "STATS";
				// Set before UnitStats here, unlike most blocks, so if UnitStats writes costTweak
				// this -100 is replaced.
				unitBlueprint26.costTweak = -100f;
				F.UnitStats(unitBlueprint26, 180f, true, 80, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Weapon 7 is kept in pitchfork and is stretched 1.5 times along z. 老圣女了（村姑）
				// carries this unit as its rider.
				pitchfork = unitBlueprint26.RightWeapon = F.CreateWeapon(7, "cha");
				pitchfork.GetComponent<Weapon>().maxRange = 1.5f;
				pitchfork.GetComponent<Weapon>().internalCooldown = 2f;
				pitchfork.transform.localScale = new Vector3(1f, 1f, 1.5f);

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 高卢细农 failed: " + ex); }

			try
			{
				unitBlueprint27 = F.CreateUnit(16, "潘州连弩营", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint27, new[] { 300, 363, 79, 30, 29, 81, 98, 46 });
				comment = "COMBAT MOVES";
                unitBlueprint27.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
				comment = "STATS";
				// Also set before UnitStats, so it follows the same rule as 高卢细农's cost.
				unitBlueprint27.costTweak = -280f;
				F.UnitStats(unitBlueprint27, 180f, true, 140, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Weapon 77 with 5 objects, range 30 and cooldown 5.5, using its own projectile.
				// This unit joins the oldage war faction, not Armers.
				crossbowBattalionWeapon = unitBlueprint27.RightWeapon = F.CreateWeapon(77, "nu");
				crossbowBattalionWeapon.GetComponent<RangeWeapon>().internalCooldown = 5.5f;
				crossbowBattalionWeapon.GetComponent<RangeWeapon>().maxRange = 30f;
				crossbowBattalionWeapon.GetComponent<RangeWeapon>().numberOfObjects = 5;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 潘州连弩营 failed: " + ex); }

			try
			{
				// Uses the prop handling of the 黑锐 units. It is the second rider of 神话级坦克.
				unitBlueprint28 = F.CreateUnit(16, "扫荡射线", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint28, new[] { 170, 175, 79, 30, 29, 81, 98, 46 });
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint28.m_props, 0));
				UnityEngine.Object.DestroyImmediate(F.PropComp<TeamColor>(unitBlueprint28.m_props, 4));
				sweepRayPropRenderers = F.PropComps<Renderer>(unitBlueprint28.m_props, 0);
				for (int i = 0; i < sweepRayPropRenderers.Length; i++)
				{
					sweepRayPropRenderers[i].enabled = false;
				}
				F.PropComp<SkinnedMeshRenderer>(unitBlueprint28.m_props, 4).materials = new Material[] { propMaterial, propMaterial, propMaterial, propMaterial };
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint28.m_props, 4), 1, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint28.m_props, 4), 0, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint28.m_props, 4), 2, new Color(0.35f, 0.35f, 0.35f));
				F.PaintMaterial(F.PropComp<SkinnedMeshRenderer>(unitBlueprint28.m_props, 4), 3, new Color(0.35f, 0.35f, 0.35f));
				unitBlueprint28.health = 800f;
				unitBlueprint28.costTweak = 100f;

				comment = "-------------------TRIBAL-------------------";
				comment = "-------------------TRIBAL-------------------";
				comment = "COMBAT MOVES";
				// Weapon 68 with 10 objects, spread 1, range 90 and cooldown 15, and with recoil
				// zeroed after the projectile swap.
				sweepRayWeapon = F.CreateWeapon(68, "jian");
				sweepRayWeapon.GetComponent<Weapon>().maxRange = 90f;
				sweepRayWeapon.GetComponent<RangeWeapon>().numberOfObjects = 10;
				sweepRayWeapon.GetComponent<RangeWeapon>().spread = 1f;
				sweepRayWeapon.GetComponent<RangeWeapon>().internalCooldown = 15f;
				unitBlueprint28.RightWeapon = sweepRayWeapon;
				sweepRayProjectile = F.CreateObject(db.Weapons[68].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				sweepRayWeapon.GetComponent<RangeWeapon>().ObjectToSpawn = sweepRayProjectile;
				sweepRayProjectile.GetComponentInChildren<ProjectileHit>().objectsToSpawn = new ObjectToSpawn[]
				{
                    new ObjectToSpawn
                    {
                        objectToSpawn = db.CombatMoves[50].GetComponentInChildren<SpawnObject>().objectToSpawn
                    }
				};
				sweepRayWeapon.GetComponent<RangeWeapon>().shootRecoil = 0f;
				sweepRayWeapon.GetComponent<RangeWeapon>().torsoRecoil = 0f;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 扫荡射线 failed: " + ex); }

			try
			{
				// The first rider of both tanks. Its health and cost are set before UnitStats, so
				// any field that call writes replaces them.
				unitBlueprint29 = F.CreateUnit(15, "替身用单位", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint29, new[] { 170, 175, 79, 30, 29, 81, 98, 46 });
				comment = "COMBAT MOVES";
                unitBlueprint29.objectsToSpawnAsChildren = new List<GameObject> { db.CombatMoves[76] }.ToArray();
				unitBlueprint29.costTweak = 10f;
				unitBlueprint29.health = 800f;
				comment = "STATS";
				F.UnitStats(unitBlueprint29, 1000f, true, 0, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// One weapon object from index 6 fills both hands.
				unitBlueprint29.LeftWeapon = unitBlueprint29.RightWeapon = F.CreateWeapon(6, "shou");

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 替身用单位 failed: " + ex); }

			try
			{
				// Sets no clothing and no combat moves. Riders are 替身用单位 and 扫荡射线, in that order.
				unitBlueprint30 = F.CreateUnit(16, "神话级坦克", "Halloween_Icon1");
				F.UnitStats(unitBlueprint30,
                    4000f, true, 1500, 10000f, 1.1f, 100f, 1f, 1f, 1.5f, 6f, true,
                    "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
                F.SetRiders(unitBlueprint30, new[] { unitBlueprint29, unitBlueprint28 });
				// tankCannon is reused by 古代轻型坦克, so the range of 75, cooldown of 5 and zero
				// recoil set here apply there too.
				tankCannon = F.CreateWeapon(84, "mao");
				tankCannon.GetComponent<Weapon>().maxRange = 75f;
				unitBlueprint30.RightWeapon = tankCannon;
				unitBlueprint30.UnitBase = db.UnitBases[19];
				tankCannon.GetComponent<RangeWeapon>().internalCooldown = 5f;
				tankCannon.GetComponent<RangeWeapon>().shootRecoil = 0f;
				tankCannon.GetComponent<RangeWeapon>().torsoRecoil = 0f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 神话级坦克 failed: " + ex); }

			try
			{
				// The first of four units joining the oldage qi faction.
				unitBlueprint31 = F.CreateUnit(18, "戚家军神勇巨盾营", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint31, new[]
				{
                    143, 316, 137, 170, 125, 303, 304, 305, 79, 54
				});
				comment = "COMBAT MOVES";
                // CombatMoves 21 to 25 and 28 to 30 form a set of eight that recurs in many later
                // blocks, sometimes with extra entries added.
                unitBlueprint31.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[28], db.CombatMoves[29], db.CombatMoves[30]
                }.ToArray();
				unitBlueprint31.targetingPriorityMultiplier = 4f;
				comment = "STATS";
				F.UnitStats(unitBlueprint31, 700f, true, 280, 10000f, 0.7f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				qiShieldBlade = F.CreateWeapon(23, "dao");
				qiShield = F.CreateWeapon(20, "dun");
				unitBlueprint31.RightWeapon = qiShieldBlade;
				unitBlueprint31.LeftWeapon = qiShield;
				// Both weapons go through EditMeleeWeapon before their ranges are written, so 1.8
				// and 1.3 are the final ranges.
				F.EditMeleeWeapon(qiShieldBlade, 1.2f, 1.6f, 190f, 130f, 2f, 10f);
				F.EditMeleeWeapon(qiShield, 1.2f, 1.6f, 150f, 130f, 2f, 10f);
				qiShieldBlade.GetComponent<Weapon>().maxRange = 1.8f;
				qiShield.GetComponent<Weapon>().maxRange = 1.3f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 戚家军神勇巨盾营 failed: " + ex); }

			try
			{
				unitBlueprint32 = F.CreateUnit(18, "戚家军千户壮士", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint32, new[]
				{
                    143, 316, 137, 170, 125, 303, 304, 305, 79, 54
				});
				comment = "COMBAT MOVES";
                unitBlueprint32.objectsToSpawnAsChildren = new List<GameObject>
                {
                    db.CombatMoves[83], db.CombatMoves[71]
                }.ToArray();
				unitBlueprint32.targetingPriorityMultiplier = 2f;
				comment = "STATS";
				F.UnitStats(unitBlueprint32, 750f, true, 480, 10000f, 0.7f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// The innermost expression runs first. CreateWeapon's result goes to RightWeapon,
				// the same object then goes to LeftWeapon, and that object is what EditMeleeWeapon
				// edits. No field keeps it.
				F.EditMeleeWeapon(unitBlueprint32.LeftWeapon = unitBlueprint32.RightWeapon = F.CreateWeapon(54, "dao"),
                    1.2f, 1.6f, 190f, 130f, 2f, 10f);

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 戚家军千户壮士 failed: " + ex); }

			try
			{
				unitBlueprint33 = F.CreateUnit(16, "戚家军百户射手", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint33, new[]
				{
                    143, 316, 137, 170, 125, 303, 304, 305, 79, 54
				});
				comment = "COMBAT MOVES";
				unitBlueprint33.targetingPriorityMultiplier = 2f;
				comment = "STATS";
				F.UnitStats(unitBlueprint33, 300f, true, 300, 10000f, 0.7f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Weapon 14 is stored in qiArcherBow and RightWeapon together. Its projectile is
				// then replaced with one made from weapon 58, the same source 潘州火器营 uses.
				qiArcherBow = unitBlueprint33.RightWeapon = F.CreateWeapon(14, "dao");
				qiArcherBow.GetComponent<Weapon>().maxRange = 40f;
				qiArcherBow.GetComponent<RangeWeapon>().internalCooldown = 4.5f;
				qiArcherBow.GetComponent<RangeWeapon>().shootRecoil = 0f;
				qiArcherBow.GetComponent<RangeWeapon>().torsoRecoil = 0f;
				qiArcherProjectile = F.CreateObject(db.Weapons[58].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				qiArcherBow.GetComponent<RangeWeapon>().ObjectToSpawn = qiArcherProjectile;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 戚家军百户射手 failed: " + ex); }

			try
			{
				unitBlueprint34 = F.CreateUnit(15, "倭军百夫长", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint34, new[]
				{
                    143, 144, 145, 137, 170, 125, 303, 304, 305, 54
				});
				comment = "COMBAT MOVES";
                unitBlueprint34.objectsToSpawnAsChildren = new List<GameObject>
                {
                    db.CombatMoves[81], db.CombatMoves[80], db.CombatMoves[71]
                }.ToArray();
				unitBlueprint34.targetingPriorityMultiplier = 5f;
				comment = "STATS";
				F.UnitStats(unitBlueprint34, 800f, true, 480, 10000f, 0.7f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Same inline pattern as 戚家军千户壮士, but only the right hand receives weapon 88.
				F.EditMeleeWeapon(unitBlueprint34.RightWeapon = F.CreateWeapon(88, "dao"),
                    1.2f, 1.6f, 190f, 130f, 2f, 10f);

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 倭军百夫长 failed: " + ex); }

			try
			{
				// Combines an invisible, rebuilt unit base with a copy of the gold melee setup
				// from 图尔荪警卫队.
				unitBlueprint35 = F.CreateUnit(16, "隐形石化者", "Icons_128x128_Spear_Stoneage05");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint35, new int[0]);
				F.UnitStats(unitBlueprint35, 300f, true, 650, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				// Written after UnitStats, so this speed of 15 and cost of 200 hold over that
				// call.
				unitBlueprint35.movementSpeedMuiltiplier = 15f;
				unitBlueprint35.costTweak = 200f;
				invisibleUnitBase = unitBlueprint35.UnitBase = F.CreateUnitBase(0);
				// Because the base is shared by three later blueprints, these distances and the
				// scale and renderer edits below reach all of them.
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().m_AttackDistance = 3f;
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().m_PreferedDistance = 3f;
				// Each body part is set to scale one on every axis. The eye scale follows, on the
				// eye object as it was before the swap.
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.torso.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.hip.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.legRight.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.legLeft.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.rightArm.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.footLeft.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.head.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.leftArm.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponent<Landfall.TABS.Unit>().data.footRight.transform.localScale = new Vector3(1f, 1f, 1f);
				invisibleUnitBase.GetComponentInChildren<EyeSpawner>().eyeObject.transform.localScale = new Vector3(1f, 1f, 1f);
				// The field now points at the object F.CreateObject returned. The scale line just
				// above acted on the previous eye object, and the renderer loop below acts on this
				// one.
				invisibleUnitBase.GetComponentInChildren<EyeSpawner>().eyeObject =
                    F.CreateObject(invisibleUnitBase.GetComponentInChildren<EyeSpawner>().eyeObject, "sdd");
				invisibleBaseRenderers = invisibleUnitBase.GetComponentsInChildren<Renderer>();
				for (int i = 0; i < invisibleBaseRenderers.Length; i++)
				{
					invisibleBaseRenderers[i].enabled = false;
				}
				// Handled separately from the base's renderer loop, which covers only objects
				// under the base's transform.
				invisibleEyeRenderers = invisibleUnitBase.GetComponentInChildren<EyeSpawner>().eyeObject.GetComponentsInChildren<Renderer>();
				for (int i = 0; i < invisibleEyeRenderers.Length; i++)
				{
					invisibleEyeRenderers[i].enabled = false;
				}
				petrifierWeapon = F.CreateWeapon(26, "Midas' Touch");
				// A second F.CreateEffect call gives this unit an effect object separate from
				// midasEffect. The edits below leave 图尔荪警卫队's effect unchanged.
				petrifierEffect = F.CreateEffect<UnitEffectBase>(
                    db.Weapons[91].GetComponent<RangeWeapon>()
                     .ObjectToSpawn.GetComponentInChildren<ProjectileHitAddEffect>().EffectPrefab, "Gold");
				unitBlueprint35.RightWeapon = petrifierWeapon;
				unitBlueprint35.LeftWeapon = petrifierWeapon;
				// This mirrors the midasWeapon lines, one for one, but on petrifierWeapon and
				// petrifierEffect.
				petrifierWeapon.AddComponent<MeleeWeaponAddEffect>().EffectPrefab = petrifierEffect;
				petrifierWeapon.GetComponent<MeleeWeapon>().canDealDamageOutSideOfSwing = true;
				petrifierWeapon.GetComponent<MeleeWeapon>().curveForce *= 1.5f;
				petrifierWeapon.GetComponentInChildren<MeleeWeaponStick>().time = 0f;
				petrifierEffect.GetComponentInChildren<Effect_IceArrow>().iceMaterial = iceMaterial;
				petrifierEffect.GetComponentInChildren<Effect_IceArrow>().amount = 100000f;
				petrifierEffect.GetComponentInChildren<PlaySoundEffect>().SoundRef = "Effects/Telekanesis";
				F.EditMeleeWeapon(petrifierWeapon, 1.6f, 1.4f, 10f, 120f, 2f, 10f);

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 隐形石化者 failed: " + ex); }

			try
			{
				// costTweak of -3900 is written after UnitStats. The rifle from weapon 68 fires 3
				// objects with spread 0.1.
				unitBlueprint36 = F.CreateUnit(16, "战歌狙击手", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint36, new[] { 291, 48, 81, 79, 30, 29, 98, 46 });
                unitBlueprint36.objectsToSpawnAsChildren = new List<GameObject> { db.CombatMoves[26] }.ToArray();
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint36, 300f, true, 450, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint36.movementSpeedMuiltiplier = 5f;
				unitBlueprint36.costTweak = -3900f;
				comment = "WEAPONS";
				// The chained assignment makes sniperRifle and RightWeapon the same object.
				// Two-handed holding is set on the blueprint.
				sniperRifle = unitBlueprint36.RightWeapon = F.CreateWeapon(68, "qiu");
				unitBlueprint36.holdinigWithTwoHands = true;
				sniperRifle.GetComponent<Weapon>().maxRange = 90f;
				sniperRifle.GetComponent<RangeWeapon>().numberOfObjects = 3;
				sniperRifle.GetComponent<RangeWeapon>().internalCooldown = 3f;
				sniperRifle.GetComponent<RangeWeapon>().spread = 0.1f;
				sniperRifle.GetComponent<RangeWeapon>().shootRecoil = 0.3f;
				sniperRifle.GetComponent<RangeWeapon>().torsoRecoil = 0.3f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 战歌狙击手 failed: " + ex); }

			try
			{
				unitBlueprint37 = F.CreateUnit(16, "RX-78.0", "Icons_128x128_Assasin");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint37, new[]
				{
                    291, 137, 48, 81, 79, 50, 51, 52, 60, 65, 66, 64, 68, 69, 98
				});
                // Fourteen moves: the common set of eight, then 32 to 35, then 83 and 71.
                unitBlueprint37.objectsToSpawnAsChildren = new List<GameObject>
                {
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[28], db.CombatMoves[29], db.CombatMoves[30],
                    db.CombatMoves[32], db.CombatMoves[33], db.CombatMoves[34], db.CombatMoves[35],
                    db.CombatMoves[83], db.CombatMoves[71]
                }.ToArray();
				comment = "COMBAT MOVES";
				F.UnitStats(unitBlueprint37, 300f, true, 650, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint37.movementSpeedMuiltiplier = 5f;
				// Health, speed and targeting priority are written after UnitStats and hold over
				// it.
				unitBlueprint37.health = 2000f;
				unitBlueprint37.targetingPriorityMultiplier = 4f;
				comment = "STATS";
				comment = "WEAPONS";
				rxGun = F.CreateWeapon(69, "qiu");
				rxShield = F.CreateWeapon(16, "dun");
				// Each PaintMaterial call receives the first MeshRenderer found, so only that
				// renderer is recolored.
				F.PaintMaterial(rxGun.GetComponentInChildren<MeshRenderer>(), 0, new Color(3f, 2.3f, 0f));
				F.PaintMaterial(rxGun.GetComponentInChildren<MeshRenderer>(), 1, new Color(1.8f, 1.3f, 0f));
				F.PaintMaterial(rxGun.GetComponentInChildren<MeshRenderer>(), 2, new Color(1.8f, 1.3f, 0f));
				F.PaintMaterial(rxGun.GetComponentInChildren<MeshRenderer>(), 3, new Color(3f, 2.3f, 0f));
				F.PaintMaterial(rxShield.GetComponentInChildren<MeshRenderer>(), 1, new Color(1.8f, 1.3f, 0f));
				F.PaintMaterial(rxShield.GetComponentInChildren<MeshRenderer>(), 2, new Color(1.8f, 1.3f, 0f));
				F.PaintMaterial(rxShield.GetComponentInChildren<MeshRenderer>(), 3, new Color(1.8f, 1.3f, 0f));
				F.PaintMaterial(rxShield.GetComponentInChildren<MeshRenderer>(), 5, new Color(3f, 2.3f, 0f));
				// After this line the renderer has a single material slot, index 0, which the next
				// call paints.
				rxShield.GetComponentInChildren<MeshRenderer>().materials = new Material[] { propMaterial };
				F.PaintMaterial(rxShield.GetComponentInChildren<MeshRenderer>(), 0, new Color(2.8f, 2.3f, 0f));
				// Removes the first TeamColor found under the shield.
				UnityEngine.Object.DestroyImmediate(rxShield.GetComponentInChildren<TeamColor>());
				unitBlueprint37.RightWeapon = rxGun;
				unitBlueprint37.LeftWeapon = rxShield;
				// Written after both hands are assigned, and still in effect for 古代突击龙, which
				// reuses this gun.
				rxGun.GetComponent<Weapon>().maxRange = 10f;
				rxGun.GetComponent<RangeWeapon>().numberOfObjects = 7;
				rxGun.GetComponent<RangeWeapon>().internalCooldown = 2f;
				rxGun.GetComponent<RangeWeapon>().spread = 0.1f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] RX-78.0 failed: " + ex); }

			try
			{
				// Has no combat move edits. One weapon from index 26 fills both hands, and speed
				// is set to 15 after UnitStats.
				unitBlueprint38 = F.CreateUnit(16, "奔跑的兄嘚们", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint38, new[] { 315, 313 });
				F.UnitStats(unitBlueprint38,
                    300f, true, 2, 10000f, 1.1f, 100f, 1f, 1f, 1.5f, 6f, true,
                    "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint38.movementSpeedMuiltiplier = 15f;
				unitBlueprint38.LeftWeapon = unitBlueprint38.RightWeapon = F.CreateWeapon(26, "Midas' Touch");

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 奔跑的兄嘚们 failed: " + ex); }

			try
			{
				unitBlueprint39 = F.CreateUnit(7, "幼 儿 源", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint39, new[] { 315, 68, 70, 72, 50, 22, 23, 24, 27 });
				// Twelve moves: 80, 81, 60 and 53, then the common set of eight.
				unitBlueprint39.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[80], db.CombatMoves[81],
                    db.CombatMoves[60], db.CombatMoves[53],
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[24], db.CombatMoves[25], db.CombatMoves[28],
                    db.CombatMoves[29], db.CombatMoves[30]
                }.ToArray();
				F.UnitStats(unitBlueprint39, 1000f, true, 500, 10000f, 1.1f, 100f, 1f,
                    0.8f, 0.85f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				childBlade = F.CreateWeapon(88, "qiu");
				childShuriken = F.CreateWeapon(37, "Shuriken");
				// EditMeleeWeapon runs before the scale, cooldown and range lines, so those three
				// values hold over it.
				F.EditMeleeWeapon(childBlade, 1.2f, 1.6f, 39000f, 30000f, 2f, 10f);
				unitBlueprint39.RightWeapon = childBlade;
				unitBlueprint39.LeftWeapon = childShuriken;
				childBlade.transform.localScale = new Vector3(1f, 0.5f, 1f);
				childBlade.GetComponent<Weapon>().internalCooldown = 10f;
				childBlade.GetComponent<Weapon>().maxRange = 12f;
				childShuriken.GetComponent<Weapon>().maxRange = 10f;
				childShuriken.GetComponent<RangeWeapon>().numberOfObjects = 3;
				childShuriken.GetComponent<RangeWeapon>().internalCooldown = 0.3f;
				// The shuriken fires 3 objects per use with spread 15 and cooldown 0.3, with
				// recoil zeroed.
				childShuriken.GetComponent<RangeWeapon>().spread = 15f;
				childShuriken.GetComponent<RangeWeapon>().shootRecoil = 0f;
				childShuriken.GetComponent<RangeWeapon>().torsoRecoil = 0f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 幼 儿 源 failed: " + ex); }

			try
			{
				unitBlueprint40 = F.CreateUnit(26, "牛头士兵", "Icons_128x128_Spear_Stoneage01");
				F.SetClothing(unitBlueprint40, new[] { 102 });
				// CombatMoves[80] is listed twice among fourteen entries, and both references are
				// kept.
				unitBlueprint40.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[80], db.CombatMoves[79], db.CombatMoves[59], db.CombatMoves[83],
                    db.CombatMoves[44], db.CombatMoves[80],
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[24], db.CombatMoves[25], db.CombatMoves[28],
                    db.CombatMoves[29], db.CombatMoves[30]
                }.ToArray();
				F.UnitStats(unitBlueprint40, 3000f, true, 650, 10000f, 1.1f, 100f, 1f,
                    0.8f, 0.85f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint40.targetingPriorityMultiplier = 4f;
				// The axe goes through EditMeleeWeapon. The shield from index 16 keeps its created
				// values.
				minotaurAxe = F.CreateWeapon(33, "fu");
				minotaurShield = F.CreateWeapon(16, "dun");
				F.EditMeleeWeapon(minotaurAxe, 1.2f, 1.6f, 100f, 120f, 2f, 10f);
				unitBlueprint40.RightWeapon = minotaurAxe;
				unitBlueprint40.LeftWeapon = minotaurShield;
				unitBlueprint40.holdinigWithTwoHands = true;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 牛头士兵 failed: " + ex); }

			try
			{
				// Has no clothing call. It takes rxGun for both hands, so it holds null in both if
				// RX-78.0 failed before creating the gun.
				unitBlueprint41 = F.CreateUnit(73, "古代突击龙", "Icons_128x128_Spear_Stoneage01");
				F.UnitStats(unitBlueprint41, 300f, true, 380, 10000f, 1.1f, 100f, 1f,
                    0.8f, 0.85f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint41.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[28], db.CombatMoves[29], db.CombatMoves[30]
                }.ToArray();
				unitBlueprint41.holdinigWithTwoHands = true;
				unitBlueprint41.RightWeapon = rxGun;
				unitBlueprint41.LeftWeapon = rxGun;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代突击龙 failed: " + ex); }

			try
			{
				// Sets no weapons in this block. Its rider is 高卢细农, and its moves are the common
				// eight plus CombatMoves[66].
				unitBlueprint42 = F.CreateUnit(73, "老圣女了（村姑）", "Icons_128x128_Spear_Stoneage01");
				F.UnitStats(unitBlueprint42, 500f, true, 160, 10000f, 1.1f, 100f, 1f,
                    0.8f, 0.85f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				F.SetRiders(unitBlueprint42, new[] { unitBlueprint26 });
				unitBlueprint42.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[28], db.CombatMoves[29], db.CombatMoves[30],
                    db.CombatMoves[66]
                }.ToArray();

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 老圣女了（村姑） failed: " + ex); }

			try
			{
				// Excluded from the win condition. The left staff of 老萨满了 names it as unitToSpawn.
				unitBlueprint43 = F.CreateUnit(16, "芜湖起飞", "Icons_128x128_Spear_Stoneage01");
				F.UnitStats(unitBlueprint43, 300f, true, 200, 10000f, 1.1f, 100f, 1f,
                    0.8f, 0.85f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint43.targetingPriorityMultiplier = 5f;
				unitBlueprint43.excludeFromWinCondition = true;
                unitBlueprint43.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[28], db.CombatMoves[29], db.CombatMoves[30],
                    db.CombatMoves[70], db.CombatMoves[48]
                }.ToArray();
				// Clothing is cleared after the moves are set. Base 3 is the same one used by both
				// 战车 and by 货车.
				F.SetClothing(unitBlueprint43, new int[0]);
				unitBlueprint43.UnitBase = db.UnitBases[3];
				unitBlueprint43.RightWeapon = null;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 芜湖起飞 failed: " + ex); }

			try
			{
				// Excluded from the win condition. The right staff of 老萨满了 names it as
				// unitToSpawn.
				unitBlueprint44 = F.CreateUnit(17, "古代维生立场", "Icons_128x128_Spear_Stoneage09");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint44, new[] { 124, 125, 126, 302, 303, 304, 305 });
				comment = "COMBAT MOVES";
				comment = "STATS";
				unitBlueprint44.excludeFromWinCondition = true;
				F.UnitStats(unitBlueprint44, 180f, true, 900, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Weapon 15 with 15 objects per use, cooldown 0.3 and range 300.
				lifeFieldStaff = unitBlueprint44.RightWeapon = F.CreateWeapon(15, "fazhang");
				lifeFieldStaff.GetComponent<RangeWeapon>().numberOfObjects = 15;
				lifeFieldStaff.GetComponent<RangeWeapon>().internalCooldown = 0.3f;
				lifeFieldStaff.GetComponent<Weapon>().maxRange = 300f;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代维生立场 failed: " + ex); }

			try
			{
				unitBlueprint45 = F.CreateUnit(16, "老萨满了", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
                unitBlueprint45.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[24], db.CombatMoves[25], db.CombatMoves[28],
                    db.CombatMoves[29], db.CombatMoves[30]
                }.ToArray();
				F.SetClothing(unitBlueprint45, new[] { 12, 30, 29, 81, 46 });
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint45, 900f, true, 950, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Both hands get separate weapons from index 15. Their unitToSpawn fields point at
				// blueprints built in the two previous blocks, which are null here if those blocks
				// failed.
				shamanSummonLeft = F.CreateWeapon(15, "shou");
				shamanSummonLeft.GetComponent<RangeWeapon>().unitToSpawn = unitBlueprint43;
				unitBlueprint45.LeftWeapon = shamanSummonLeft;
				shamanSummonLeft.GetComponent<RangeWeapon>().numberOfObjects = 1;
				shamanSummonLeft.GetComponent<RangeWeapon>().internalCooldown = 6f;
				shamanSummonLeft.GetComponent<Weapon>().maxRange = 25f;
				shamanSummonRight = F.CreateWeapon(15, "shou");
				shamanSummonRight.GetComponent<RangeWeapon>().unitToSpawn = unitBlueprint44;
				unitBlueprint45.RightWeapon = shamanSummonRight;
				shamanSummonRight.GetComponent<RangeWeapon>().numberOfObjects = 1;
				// The right staff fires one object with a cooldown of 300 and a range of 300,
				// against 6 and 25 for the left staff.
				shamanSummonRight.GetComponent<RangeWeapon>().internalCooldown = 300f;
				shamanSummonRight.GetComponent<Weapon>().maxRange = 300f;
				// At zero scale the staff and its children have no visible size. The RangeWeapon
				// values set above still apply.
				shamanSummonRight.transform.localScale = new Vector3(0f, 0f, 0f);

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 老萨满了 failed: " + ex); }

			try
			{
				// Moves are CombatMoves[12] followed by the common eight. The staff fires 3
				// objects with cooldown 0.3.
				unitBlueprint46 = F.CreateUnit(17, "古代天使", "Icons_128x128_Spear_Stoneage09");
				comment = "CLOTHING";
                unitBlueprint46.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[12], db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[24], db.CombatMoves[25], db.CombatMoves[28], db.CombatMoves[29],
                    db.CombatMoves[30]
                }.ToArray();
				F.SetClothing(unitBlueprint46, new[] { 124, 125, 126, 302, 303, 304, 305 });
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint46, 900f, true, 120, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				angelStaff = unitBlueprint46.RightWeapon = F.CreateWeapon(15, "fazhang");
				angelStaff.GetComponent<RangeWeapon>().numberOfObjects = 3;
				angelStaff.GetComponent<RangeWeapon>().internalCooldown = 0.3f;
				angelStaff.GetComponent<Weapon>().maxRange = 300f;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代天使 failed: " + ex); }

			try
			{
				unitBlueprint47 = F.CreateUnit(16, "麦爹", "Icons_128x128_Spear_Stoneage05");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint47, new[]
				{
                    363, 364, 365, 275, 268, 276, 272, 269, 277
				});
				comment = "COMBAT MOVES";
                // Twelve moves: 60, 44, 56 and 55, then the common eight.
                unitBlueprint47.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[60], db.CombatMoves[44], db.CombatMoves[56], db.CombatMoves[55],
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[24], db.CombatMoves[25], db.CombatMoves[28],
                    db.CombatMoves[29], db.CombatMoves[30]
                }.ToArray();
				comment = "STATS";
				F.UnitStats(unitBlueprint47, 900f, true, 300, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint47.movementSpeedMuiltiplier = 2f;
				comment = "WEAPONS";
				maiGun = unitBlueprint47.RightWeapon = F.CreateWeapon(69, "qiu");
				maiGun.GetComponent<Weapon>().maxRange = 15f;
				// No separate projectile is made here, so the 300 is written to whatever object
				// the created weapon's ObjectToSpawn refers to. If other weapons from index 69
				// share that object, they see the same change.
				maiGun.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>().damage = 300f;
				maiGun.GetComponent<RangeWeapon>().numberOfObjects = 5;
				maiGun.GetComponent<RangeWeapon>().internalCooldown = 4f;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 麦爹 failed: " + ex); }

			try
			{
				unitBlueprint48 = F.CreateUnit(11, "zack", "Icons_128x128_Spear_Stoneage05");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint48, new[]
				{
                    363, 365, 268, 272, 269, 251, 250
				});
				comment = "COMBAT MOVES";
                unitBlueprint48.objectsToSpawnAsChildren = new List<GameObject>
                {
                    db.CombatMoves[74], db.CombatMoves[75]
                }.ToArray();
				comment = "STATS";
				// Health 40000 and cost 1200 are passed through UnitStats; speed 4 and targeting 5
				// are written after it.
				F.UnitStats(unitBlueprint48, 40000f, true, 1200, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint48.movementSpeedMuiltiplier = 4f;
				unitBlueprint48.targetingPriorityMultiplier = 5f;
				comment = "WEAPONS";
				zackBlade = F.CreateWeapon(10, "sou");
				// The blade from index 10 gets its scale, cooldown 0.6 and range 1.4 after
				// EditMeleeWeapon, so those three hold.
				F.EditMeleeWeapon(zackBlade, 1.2f, 1.6f, 30000f, 0f, 2f, 10f);
				zackBlade.transform.localScale = new Vector3(1f, 1.2f, 1f);
				zackBlade.GetComponent<Weapon>().internalCooldown = 0.6f;
				zackBlade.GetComponent<Weapon>().maxRange = 1.4f;
				unitBlueprint48.RightWeapon = zackBlade;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] zack failed: " + ex); }

			try
			{
				// Its only rider is 阿瓦隆弓箭小子, with CombatMoves[31] as its single move.
				unitBlueprint49 = F.CreateUnit(15, "货车", "Icons_128x128_Spear_Stoneage01");
				F.UnitStats(unitBlueprint49, 150f, true, 200, 10000f, 1.1f, 100f, 1f,
                    0.8f, 0.85f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
                unitBlueprint49.objectsToSpawnAsChildren = new List<GameObject> { db.CombatMoves[31] }.ToArray();
				F.SetRiders(unitBlueprint49, new[] { unitBlueprint });
				unitBlueprint49.targetingPriorityMultiplier = 1f;
				unitBlueprint49.excludeFromWinCondition = true;
				// Speed 0.6 and exclusion from the win condition are set before clothing is
				// cleared and base 3 is applied.
				unitBlueprint49.movementSpeedMuiltiplier = 0.6f;
				F.SetClothing(unitBlueprint49, new int[0]);
				unitBlueprint49.UnitBase = db.UnitBases[3];
				unitBlueprint49.RightWeapon = null;

				comment = "COMBAT MOVES";
				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 货车 failed: " + ex); }

			try
			{
				unitBlueprint50 = F.CreateUnit(14, "逃跑的剑士", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint50, new[] { 48, 49, 50, 51, 52, 53 });
				F.UnitStats(unitBlueprint50, 100f, true, 100, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				// A targeting priority of 500, far above the 1 to 5 used by the other blocks.
				unitBlueprint50.targetingPriorityMultiplier = 500f;
				deserterSword = F.CreateWeapon(13, "jian");
				F.EditMeleeWeapon(deserterSword, 1.2f, 1.6f, 300f, 3f, 2f, 10f);
				unitBlueprint50.RightWeapon = deserterSword;
				deserterSword.GetComponent<MeleeWeapon>().internalCooldown = 1f;
				deserterSword.GetComponent<Weapon>().maxRange = 1.4f;
				deserterSword.transform.localScale = new Vector3(1f, 1.4f, 1f);

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 逃跑的剑士 failed: " + ex); }

			try
			{
				unitBlueprint51 = F.CreateUnit(17, "俘虏", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint51, new[] { 48, 49, 50, 51, 52, 53 });
				F.UnitStats(unitBlueprint51, 60f, true, 10, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				// Targeting priority 0 and exclusion from the win condition.
				unitBlueprint51.targetingPriorityMultiplier = 0f;
				unitBlueprint51.excludeFromWinCondition = true;
				prisonerWeapon = F.CreateWeapon(26, "Midas' Touch");
				// Called with -300000 before range 1E+17 (ten to the seventeenth) and cooldown 300
				// are written.
				F.EditMeleeWeapon(prisonerWeapon, 1.2f, 1.6f, -300000f, 0f, 2f, 10f);
				prisonerWeapon.GetComponent<Weapon>().maxRange = 1E+17f;
				prisonerWeapon.GetComponent<MeleeWeapon>().internalCooldown = 300f;
				unitBlueprint51.RightWeapon = prisonerWeapon;
				unitBlueprint51.LeftWeapon = prisonerWeapon;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 俘虏 failed: " + ex); }

			try
			{
				// Builds a single weapon from index 75 with propMaterial and a fixed gold tint,
				// then sets its hand markers before the final scale.
				unitBlueprint52 = F.CreateUnit(15, "尚恩（金块）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint52, new[] { 275, 49, 50, 51, 52, 53 });
				F.UnitStats(unitBlueprint52, 2000f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				unitBlueprint52.excludeFromWinCondition = true;
				nuggetWeapon = F.CreateWeapon(75, "Shit");
				nuggetWeapon.GetComponentInChildren<MeshRenderer>().materials = new Material[] { propMaterial };
				F.PaintMaterial(nuggetWeapon.GetComponentInChildren<MeshRenderer>(), 0, new Color(0.9f, 0.55f, 0f));
				// Removes the first TeamColor found under the weapon, so the tint painted just
				// above is not changed by that component.
				UnityEngine.Object.DestroyImmediate(nuggetWeapon.GetComponentInChildren<TeamColor>());
				// This multiplied scale is later replaced outright with (2, 1.5, 1.5), so the
				// final scale does not depend on it. The hand positions set in between are in the
				// weapon's local space.
				nuggetWeapon.transform.localScale *= 0.7f;
				nuggetRightHand = nuggetWeapon.GetComponentInChildren<HandRight>(true);
				nuggetLeftHand = nuggetWeapon.GetComponentInChildren<HandLeft>(true);
				// The comparison uses UnityEngine.Object's == overload, which also treats destroyed
				// objects as null. A weapon with no hand marker is left as it is.
				if (nuggetRightHand != null)
				{
					nuggetRightHand.transform.localPosition = new Vector3(0f, 0.2f, 0f);
				}
				if (nuggetLeftHand != null)
				{
					nuggetLeftHand.transform.localPosition = new Vector3(0f, 0f, 0f);
				}
				nuggetWeapon.transform.localScale = new Vector3(2f, 1.5f, 1.5f);
				// EditMeleeWeapon runs after the scale and hand edits. The left hand is then
				// cleared.
				F.EditMeleeWeapon(nuggetWeapon, 1.2f, 1.6f, 300f, 100f, 2f, 10f);
				unitBlueprint52.RightWeapon = nuggetWeapon;
				unitBlueprint52.LeftWeapon = null;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 尚恩（金块） failed: " + ex); }

			try
			{
				unitBlueprint53 = F.CreateUnit(17, "精神病患剑士", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint53, new[] { 48, 49, 50, 51, 52, 53 });
				F.UnitStats(unitBlueprint53, 100f, true, 100, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				patientSword = F.CreateWeapon(13, "jian");
				// Called with -300 where 逃跑的剑士 passes 300; the other arguments match apart from
				// the fourth.
				F.EditMeleeWeapon(patientSword, 1.2f, 1.6f, -300f, 3f, 2f, 10f);
				unitBlueprint53.RightWeapon = patientSword;
				patientSword.GetComponent<MeleeWeapon>().internalCooldown = 1f;
				unitBlueprint53.movementSpeedMuiltiplier = 2f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 精神病患剑士 failed: " + ex); }

			try
			{
				unitBlueprint54 = F.CreateUnit(16, "牧师(工程系)", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint54, new[] { 58, 59, 60, 61, 62 });
				F.UnitStats(unitBlueprint54, 1800f, true, 800, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				// Staff from weapon 15 whose projectile is replaced with one made from weapon 49.
				engineerStaff = unitBlueprint54.RightWeapon = F.CreateWeapon(15, "fazhang");
				engineerProjectile = F.CreateObject(db.Weapons[49].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				engineerStaff.GetComponent<RangeWeapon>().ObjectToSpawn = engineerProjectile;
				// Objects come from the head with a vertical offset of 30. The damage of 200 set
				// below lands on engineerProjectile, because ObjectToSpawn already refers to it.
				engineerStaff.GetComponent<RangeWeapon>().positionOffset = new Vector3(0f, 30f, 0f);
				engineerStaff.GetComponent<RangeWeapon>().spawnPosition = RangeWeapon.SpawnPosition.HEAD;
				engineerStaff.GetComponent<RangeWeapon>().spread = 15f;
				engineerStaff.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>().damage = 200f;
				engineerStaff.GetComponent<RangeWeapon>().numberOfObjects = 30;
				engineerStaff.GetComponent<RangeWeapon>().internalCooldown = 5f;
				engineerStaff.GetComponent<Weapon>().maxRange = 300f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 牧师(工程系) failed: " + ex); }

			try
			{
				unitBlueprint55 = F.CreateUnit(17, "牧师（圣光系）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint55, new[] { 58, 59, 60, 61, 62 });
				F.UnitStats(unitBlueprint55, 180f, true, 100, 10000f, 1.1f, 100f, 1f,
                    1f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				// Weapon 69 with its projectile made from weapon 15. It fires 7 objects with
				// cooldown 1 and range 300.
				lightStaff = unitBlueprint55.RightWeapon = F.CreateWeapon(69, "fazhang");
				lightStaffProjectile = F.CreateObject(db.Weapons[15].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				// lightStaffProjectile is shared with annaGun. A change to it affects both staffs.
				lightStaff.GetComponent<RangeWeapon>().ObjectToSpawn = lightStaffProjectile;
				lightStaff.GetComponent<RangeWeapon>().numberOfObjects = 7;
				lightStaff.GetComponent<RangeWeapon>().internalCooldown = 1f;
				lightStaff.GetComponent<Weapon>().maxRange = 300f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 牧师（圣光系） failed: " + ex); }

			try
			{
				unitBlueprint56 = F.CreateUnit(17, "安娜", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint56, new[]
				{
                    283, 54, 167, 178, 179, 250
				});
				F.UnitStats(unitBlueprint56, 600f, true, 140, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				// Weapon 44 fires 30 objects at range 100 and cooldown 2.5 with recoil zeroed.
				annaGun = unitBlueprint56.RightWeapon = F.CreateWeapon(44, "fazhang");
				// This reuses lightStaffProjectile from 牧师（圣光系）. It is null if that block failed before
				// creating it.
				annaGun.GetComponent<RangeWeapon>().ObjectToSpawn = lightStaffProjectile;
				annaGun.GetComponent<RangeWeapon>().numberOfObjects = 30;
				annaGun.GetComponent<RangeWeapon>().internalCooldown = 2.5f;
				annaGun.GetComponent<Weapon>().maxRange = 100f;
				annaGun.GetComponent<RangeWeapon>().shootRecoil = 0f;
				annaGun.GetComponent<RangeWeapon>().torsoRecoil = 0f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 安娜 failed: " + ex); }

			try
			{
				// Health 3000 with no right-hand weapon set; the left hand is left as CreateUnit
				// made it.
				unitBlueprint57 = F.CreateUnit(15, "尚恩", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint57, new[] { 275, 49, 50, 51, 52, 53 });
				F.UnitStats(unitBlueprint57, 3000f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint57.RightWeapon = null;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 尚恩 failed: " + ex); }

			try
			{
				// Like 尚恩 but with its own clothing, and excluded from the win condition.
				unitBlueprint58 = F.CreateUnit(15, "麦克", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint58, new[] { 28, 44, 29, 31 });
				F.UnitStats(unitBlueprint58, 3000f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint58.RightWeapon = null;
				unitBlueprint58.excludeFromWinCondition = true;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 麦克 failed: " + ex); }

			try
			{
				unitBlueprint59 = F.CreateUnit(15, "绿-盾牌", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint59, new[] { 78, 79, 80, 81, 82 });
				F.UnitStats(unitBlueprint59, 160f, true, 80, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Sword from weapon 13 with cooldown 0.6 written after EditMeleeWeapon. The left
				// hand is the shared fearShield.
				greenShieldSword = F.CreateWeapon(13, "jian");
				F.EditMeleeWeapon(greenShieldSword, 1.2f, 1.6f, 100f, 3f, 2f, 10f);
				unitBlueprint59.RightWeapon = greenShieldSword;
				greenShieldSword.GetComponent<MeleeWeapon>().internalCooldown = 0.6f;
				unitBlueprint59.LeftWeapon = fearShield;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 绿-盾牌 failed: " + ex); }

			try
			{
				unitBlueprint60 = F.CreateUnit(15, "紫-盾牌", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint60, new[] { 78, 79, 80, 81, 82 });
				F.UnitStats(unitBlueprint60, 160f, true, 80, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Same as 绿-盾牌 except for the sword index, 73 instead of 13.
				purpleShieldSword = F.CreateWeapon(73, "jian");
				F.EditMeleeWeapon(purpleShieldSword, 1.2f, 1.6f, 100f, 3f, 2f, 10f);
				unitBlueprint60.RightWeapon = purpleShieldSword;
				purpleShieldSword.GetComponent<MeleeWeapon>().internalCooldown = 0.6f;
				unitBlueprint60.LeftWeapon = fearShield;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 紫-盾牌 failed: " + ex); }

			try
			{
				unitBlueprint61 = F.CreateUnit(15, "绿-长矛", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint61, new[] { 83, 84, 85, 86, 87, 88 });
				F.UnitStats(unitBlueprint61, 160f, true, 140, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// One lance object from weapon 21 fills both hands, with cooldown 2 written after
				// EditMeleeWeapon.
				greenLance = F.CreateWeapon(21, "jian");
				F.EditMeleeWeapon(greenLance, 1.2f, 1.6f, 100f, 3f, 2f, 10f);
				unitBlueprint61.RightWeapon = greenLance;
				greenLance.GetComponent<MeleeWeapon>().internalCooldown = 2f;
				unitBlueprint61.LeftWeapon = greenLance;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 绿-长矛 failed: " + ex); }

			try
			{
				unitBlueprint62 = F.CreateUnit(15, "紫-长矛", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint62, new[] { 83, 84, 85, 86, 87, 88 });
				F.UnitStats(unitBlueprint62, 160f, true, 140, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Lance 21 and off-hand 20 are both kept in fields. Only the lance goes through
				// EditMeleeWeapon.
				purpleLance = F.CreateWeapon(21, "jian");
				purpleLanceShield = F.CreateWeapon(20, "jian");
				F.EditMeleeWeapon(purpleLance, 1.2f, 1.6f, 100f, 3f, 2f, 10f);
				unitBlueprint62.RightWeapon = purpleLance;
				unitBlueprint62.LeftWeapon = purpleLanceShield;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 紫-长矛 failed: " + ex); }

			try
			{
				unitBlueprint63 = F.CreateUnit(15, "绿-斯巴达", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint63, new[] { 89, 91, 92, 93, 94 });
				F.UnitStats(unitBlueprint63, 180f, true, 180, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club",
                    "Tribal Death Vocals/Club");
				// Sword 23 goes through EditMeleeWeapon; shield 22 keeps its created values.
				spartanSword = F.CreateWeapon(23, "jian");
				spartanShield = F.CreateWeapon(22, "dun");
				F.EditMeleeWeapon(spartanSword, 1.2f, 1.6f, 100f, 3f, 2f, 10f);
				unitBlueprint63.RightWeapon = spartanSword;
				unitBlueprint63.LeftWeapon = spartanShield;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 绿-斯巴达 failed: " + ex); }

			try
			{
				unitBlueprint64 = F.CreateUnit(15, "紫-斯巴达", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint64, new[] { 89, 91, 92, 93, 94 });
				F.UnitStats(unitBlueprint64, 180f, true, 180, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club",
                    "Tribal Death Vocals/Club");
				// Both hands hold spartanSword from 绿-斯巴达, so they are null if that block failed
				// before creating it.
				unitBlueprint64.RightWeapon = spartanSword;
				unitBlueprint64.LeftWeapon = spartanSword;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 紫-斯巴达 failed: " + ex); }

			try
			{
				// The inner try covers only creation, clothing and moves, and logs under a
				// different prefix. If CreateUnit throws, unitBlueprint65 stays null, the next
				// line throws a NullReferenceException, and the outer catch logs the unit name. If
				// a later call in the inner block throws, the outer block carries on.
				try
				{
					unitBlueprint65 = F.CreateUnit(16, "自爆卡车", "Icons_128x128_Assasin");
					comment = "CLOTHING";
					F.SetClothing(unitBlueprint65, new[]
					{
                        291, 137, 48, 81, 79, 50, 51, 52, 60, 65, 66, 64, 68, 69, 98
					});
                    unitBlueprint65.objectsToSpawnAsChildren = new List<GameObject>
					{
                        db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                        db.CombatMoves[24], db.CombatMoves[25], db.CombatMoves[28],
                        db.CombatMoves[29], db.CombatMoves[30], db.CombatMoves[32],
                        db.CombatMoves[33], db.CombatMoves[34], db.CombatMoves[35],
                        db.CombatMoves[71], db.CombatMoves[83]
                    }.ToArray();
				}
				catch (Exception ex)
				{
					Plugin.Warn("[faction] failed: " + ex);
				}
				// Speed is written twice. The later 4, after UnitStats, is the final value.
				unitBlueprint65.movementSpeedMuiltiplier = 7f;

				comment = "COMBAT MOVES";
				F.UnitStats(unitBlueprint65, 3000f, true, 650, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club",
                    "Tribal Death Vocals/Club");
				unitBlueprint65.movementSpeedMuiltiplier = 4f;

				comment = "STATS";
				comment = "WEAPONS";
				// Weapon 84 is the same index as tankCannon, tuned here to cooldown 1 and range
				// 1.5. The left hand is rxShield from RX-78.0.
				truckWeapon = unitBlueprint65.RightWeapon = F.CreateWeapon(84, "qiu");
				unitBlueprint65.LeftWeapon = rxShield;
				truckWeapon.GetComponent<RangeWeapon>().internalCooldown = 1f;
				truckWeapon.GetComponent<RangeWeapon>().maxRange = 1.5f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 自爆卡车 failed: " + ex); }

			try
			{
				unitBlueprint66 = F.CreateUnit(17, "山崎（医生）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint66, new[]
				{
                    55, 56, 52, 299, 263, 265
				});
				// The first UnitStats argument is 0 here, where most blocks pass a positive value.
				F.UnitStats(unitBlueprint66, 0f, true, 100, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				// One scalpel from weapon 75 fills both hands. Cooldown 1 and range 1.2 are
				// written after EditMeleeWeapon.
				doctorScalpel = F.CreateWeapon(75, "手术刀");
				F.EditMeleeWeapon(doctorScalpel, 0.5f, 1f, -500f, -3f, 2f, 10f);
				unitBlueprint66.RightWeapon = doctorScalpel;
				unitBlueprint66.LeftWeapon = doctorScalpel;
				doctorScalpel.GetComponent<Weapon>().internalCooldown = 1f;
				doctorScalpel.GetComponent<Weapon>().maxRange = 1.2f;
				unitBlueprint66.movementSpeedMuiltiplier = 3f;
				unitBlueprint66.excludeFromWinCondition = true;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 山崎（医生） failed: " + ex); }

			try
			{
				unitBlueprint67 = F.CreateUnit(16, "麦克(死亡)", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint67, new[] { 28, 41, 44, 29, 31 });
				F.UnitStats(unitBlueprint67, 0f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club",
                    "Tribal Death Vocals/Club");
                // The four moves 33 to 36 are shared by all three 麦克 variants that set moves.
                unitBlueprint67.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[33], db.CombatMoves[34], db.CombatMoves[35], db.CombatMoves[36]
                }.ToArray();
				unitBlueprint67.movementSpeedMuiltiplier = 4f;
				// Damage 3300 and force 18000 are written to the created weapon's own
				// ObjectToSpawn without first replacing it, unlike 麦克(持枪), which makes a
				// projectile from weapon 48.
				deadMikeGun = unitBlueprint67.RightWeapon = F.CreateWeapon(47, "冲击枪");
				deadMikeGun.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>()
                    .damage = 3300f;
				deadMikeGun.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>().force = 18000f;
				deadMikeGun.GetComponent<RangeWeapon>().internalCooldown = 1f;
				unitBlueprint67.RightWeapon = deadMikeGun;
				unitBlueprint67.excludeFromWinCondition = true;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 麦克(死亡) failed: " + ex); }

			try
			{
				// The most heavily edited weapon in the file: a range weapon from index 47 that
				// also gets melee and collision components and copies several settings from
				// weapons 30, 13 and 2.
				unitBlueprint68 = F.CreateUnit(16, "麦克(持枪)", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint68, new[] { 28, 44, 29, 31 });
				F.UnitStats(unitBlueprint68, 3000f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club",
                    "Tribal Death Vocals/Club");
				unitBlueprint68.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[33], db.CombatMoves[34], db.CombatMoves[35], db.CombatMoves[36]
                }.ToArray();
				unitBlueprint68.movementSpeedMuiltiplier = 4f;
				mikeGun = unitBlueprint68.RightWeapon = F.CreateWeapon(47, "震荡枪");
				mikeGunProjectile = F.CreateObject(db.Weapons[48].GetComponent<RangeWeapon>().ObjectToSpawn, "boom");
				mikeGun.GetComponent<RangeWeapon>().ObjectToSpawn = mikeGunProjectile;
				// ObjectToSpawn already refers to mikeGunProjectile here, so damage 1300 and force
				// 1.2E+07 (twelve million) land on it.
				mikeGun.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>()
                    .damage = 1300f;
				mikeGun.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>().force = 1.2E+07f;
				mikeGun.GetComponent<RangeWeapon>().internalCooldown = 1f;

				mikeGun.GetComponent<RangeWeapon>().extraSpreadInMelee = 4f;
				// AddComponent returns the new component, and setDirectionContinious is set on it
				// directly. Each following line reaches a MeleeWeapon through GetComponent on the
				// weapon root.
				mikeGun.AddComponent<MeleeWeapon>().setDirectionContinious = true;
				mikeGun.GetComponent<MeleeWeapon>().requiredPowerToParry = 100f;
				mikeGun.GetComponent<MeleeWeapon>().rigidbody = db.Weapons[2].GetComponent<RangeWeapon>().rigidbody;
				mikeGun.GetComponent<MeleeWeapon>().randomCooldown = false;
				mikeGun.GetComponent<MeleeWeapon>().SoundRef = db.Weapons[30].GetComponent<MeleeWeapon>().SoundRef;
				mikeGun.GetComponent<MeleeWeapon>().startOnCooldown = true;
				mikeGun.GetComponent<MeleeWeapon>().swingAction = db.Weapons[30].GetComponent<MeleeWeapon>().swingAction;
				mikeGun.GetComponent<MeleeWeapon>().swingEvent = db.Weapons[30].GetComponent<MeleeWeapon>().swingEvent;
				mikeGun.GetComponent<MeleeWeapon>().swingDirection = db.Weapons[30].GetComponent<MeleeWeapon>().swingDirection;
				mikeGun.GetComponent<MeleeWeapon>().useTargetingWhenPossessed =
                    db.Weapons[13].GetComponent<MeleeWeapon>().useTargetingWhenPossessed;
				mikeGun.GetComponent<MeleeWeapon>().weaponAlignment = Weapon.WeaponAlignment.MELEE;
				mikeGun.GetComponent<MeleeWeapon>().weaponMaterialType = default(Weapon.WeaponMaterialType);
				mikeGun.GetComponent<MeleeWeapon>().possessionAimingMode = Weapon.PossessionAimingMode.MOUSEPOSITION;
				mikeGun.GetComponent<MeleeWeapon>().onlyCountInRange = true;
				mikeGun.GetComponent<MeleeWeapon>().m_weaponTargetType = Weapon.WeaponTargetType.WEAPON;
				mikeGun.GetComponent<MeleeWeapon>().levelMultiplier = 1f;
				mikeGun.GetComponent<MeleeWeapon>().isRange = true;
				mikeGun.GetComponent<MeleeWeapon>().internalCounter = 1f;
				// curveForce is copied from weapon 30 and then tripled, so a source value of 10
				// would end at 30 on this weapon.
				mikeGun.GetComponent<MeleeWeapon>().forceCurve = db.Weapons[30].GetComponent<MeleeWeapon>().forceCurve;
				mikeGun.GetComponent<MeleeWeapon>().curveForce = db.Weapons[30].GetComponent<MeleeWeapon>().curveForce;
				mikeGun.GetComponent<MeleeWeapon>().curveForce *= 3f;
				mikeGun.GetComponent<MeleeWeapon>().countSelf = true;
				mikeGun.GetComponent<MeleeWeapon>().canDealDamage = true;
				// The CollisionWeapon lines follow the same pattern as the MeleeWeapon ones, with
				// protectedRigs and staticDamageValue copied from weapon 13.
				mikeGun.AddComponent<CollisionWeapon>().cooldown = 1f;
				mikeGun.GetComponent<CollisionWeapon>().enemyMassPow = 10f;
				mikeGun.GetComponent<CollisionWeapon>().hitFasterAfterDealDamage = true;
				mikeGun.GetComponent<CollisionWeapon>().impactMultiplier = 40f;
				mikeGun.GetComponent<CollisionWeapon>().massCap = 10f;
				mikeGun.GetComponent<CollisionWeapon>().minVelocity = 1f;
				mikeGun.GetComponent<CollisionWeapon>().onlyCollideWithRigs = false;
				mikeGun.GetComponent<CollisionWeapon>().protectedRigs = db.Weapons[13].GetComponent<CollisionWeapon>().protectedRigs;
				mikeGun.GetComponent<CollisionWeapon>().selfDamageMultiplier = 0f;
				mikeGun.GetComponent<CollisionWeapon>().staticDamageValue = db.Weapons[13].GetComponent<CollisionWeapon>().staticDamageValue;
				// The sound reference contains U+00A0, a non-breaking space, between its two
				// words, and it is passed exactly as written.
				mikeGun.AddComponent<CollisionSound>().SoundEffectRef = "Ancient\u00A0Hits/Spear";
				// F.EditRangeWeapon runs after all the direct edits above and is passed
				// mikeGunProjectile. Any field it writes replaces the value set above.
				F.EditRangeWeapon(mikeGun, mikeGunProjectile, 4.5f, 13f, 1200f, 1000f, 5f, 1f);
				unitBlueprint68.excludeFromWinCondition = true;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 麦克(持枪) failed: " + ex); }

			try
			{
				// Same clothing as 山崎（医生）, with UnitStats first argument 1 and EditMeleeWeapon
				// values 5000 and -30.
				unitBlueprint69 = F.CreateUnit(15, "山崎（吓人）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint69, new[]
				{
                    55, 56, 52, 299, 263, 265
				});
				F.UnitStats(unitBlueprint69, 1f, true, 100, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				scareScalpel = F.CreateWeapon(75, "手术刀");
				F.EditMeleeWeapon(scareScalpel, 0.5f, 1f, 5000f, -30f, 2f, 10f);
				unitBlueprint69.RightWeapon = scareScalpel;
				unitBlueprint69.LeftWeapon = scareScalpel;
				scareScalpel.GetComponent<Weapon>().internalCooldown = 1f;
				scareScalpel.GetComponent<Weapon>().maxRange = 1.2f;
				unitBlueprint69.movementSpeedMuiltiplier = 1f;
				unitBlueprint69.excludeFromWinCondition = true;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 山崎（吓人） failed: " + ex); }

			try
			{
				// Created from index 57 with no right-hand weapon set.
				unitBlueprint70 = F.CreateUnit(57, "尚恩(伪，尸体)", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint70, new[] { 275, 49, 50, 51, 52, 53 });
				F.UnitStats(unitBlueprint70, 1f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club",
                    "Tribal Death Vocals/Club");
				unitBlueprint70.RightWeapon = null;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 尚恩(伪，尸体) failed: " + ex); }

			try
			{
				unitBlueprint71 = F.CreateUnit(15, "麦克(落魄)", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint71, new[] { 250, 251, 144, 41, 44, 29, 31 });
				F.UnitStats(unitBlueprint71, 0f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small", "Tribal Attack Vocals/Club",
                    "Tribal Death Vocals/Club");
                // Same four moves as the other 麦克 variants. It holds the shared mikeGun, so it is
                // null-handed if 麦克(持枪) failed first.
                unitBlueprint71.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[33], db.CombatMoves[34], db.CombatMoves[35],
                    db.CombatMoves[36]
                }.ToArray();
				unitBlueprint71.RightWeapon = mikeGun;
				unitBlueprint71.movementSpeedMuiltiplier = 9f;
				unitBlueprint71.excludeFromWinCondition = true;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 麦克(落魄) failed: " + ex); }

			try
			{
				// Created from index 20 with three clothing indices, no right-hand weapon, and
				// excluded from the win condition.
				unitBlueprint72 = F.CreateUnit(20, "斯坦纳（吃牢饭）", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint72, new[] { 0, 39, 40 });
				F.UnitStats(unitBlueprint72, 3000f, true, 100, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint72.RightWeapon = null;
				unitBlueprint72.excludeFromWinCondition = true;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 斯坦纳（吃牢饭） failed: " + ex); }

			try
			{
				unitBlueprint73 = F.CreateUnit(15, "安逸", "Icons_128x128_Spear_Stoneage01");
				F.SetClothing(unitBlueprint73, new[] { 314, 44, 29 });
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint73, 6000f, true, 120, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Weapon 86 is passed the "Midas' Touch" label used elsewhere only with index 26.
				easeWeapon = F.CreateWeapon(86, "Midas' Touch");
				F.EditMeleeWeapon(easeWeapon, 1.2f, 1.6f, 900f, 8000f, 2f, 10f);
				unitBlueprint73.RightWeapon = easeWeapon;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 安逸 failed: " + ex); }

			try
			{
				unitBlueprint74 = F.CreateUnit(15, "马库斯", "Icons_128x128_Spear_Stoneage01");
				F.SetClothing(unitBlueprint74, new[]
				{
                    184, 185, 186, 187
				});
				F.UnitStats(unitBlueprint74, 3000f, true, 120, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Base 15 replaces the one CreateUnit set. No weapon is assigned.
				unitBlueprint74.UnitBase = db.UnitBases[15];
				unitBlueprint74.RightWeapon = null;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 马库斯 failed: " + ex); }

			try
			{
				unitBlueprint75 = F.CreateUnit(15, "安逸奇兵", "Icons_128x128_Spear_Stoneage01");
				// SetRiders is called before clothing and stats here. Its only rider is 安逸 from
				// two blocks earlier.
				F.SetRiders(unitBlueprint75, new[] { unitBlueprint73 });
				F.SetClothing(unitBlueprint75, new[] { 270 });
				F.UnitStats(unitBlueprint75, 3000f, true, 120, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint75.UnitBase = db.UnitBases[10];
				unitBlueprint75.RightWeapon = null;
				unitBlueprint75.LeftWeapon = null;

				comment = "-------------------UNIT BELOW-------------------";
				Debug.Log("tribal");
			}
			catch (Exception ex) { Plugin.Warn("[unit] 安逸奇兵 failed: " + ex); }

			try
			{
				// Moves are cleared, cost -100 is written after UnitStats, and both hands are set
				// to null.
				unitBlueprint76 = F.CreateUnit(15, "合鸟", "Icons_128x128_Spear_Stoneage01");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint76, new[]
				{
                    17, 18, 68, 69, 70, 65, 283, 76
				});
				comment = "COMBAT MOVES";
                unitBlueprint76.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
				comment = "STATS";
				F.UnitStats(unitBlueprint76, 2000f, true, 120, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint76.costTweak = -100f;
				comment = "WEAPONS";
				unitBlueprint76.RightWeapon = null;
				unitBlueprint76.LeftWeapon = null;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 合鸟 failed: " + ex); }

			try
			{
				// Created from index 56, the same index as 骷髅勇士. It is summoned by 神目森巫.
				unitBlueprint77 = F.CreateUnit(56, "小骷髅", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint77, new[] { 0, 10, 3 });
                unitBlueprint77.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[28], db.CombatMoves[29]
                }.ToArray();
				F.UnitStats(unitBlueprint77, 20f, true, 80, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				littleSkeletonShield = F.CreateWeapon(56, "dun");
				littleSkeletonSword = F.CreateWeapon(13, "qiu");
				F.EditMeleeWeapon(littleSkeletonSword, 1.2f, 1.6f, 50f, 10f, 2f, 10f);
				littleSkeletonSword.GetComponent<Weapon>().maxRange = 1.3f;
				// GetComponent must find a CollisionSound on the weapon root. If it finds none,
				// this line throws and neither hand is assigned.
				littleSkeletonSword.GetComponent<CollisionSound>().SoundEffectRef = "Asia Attacks/Katana";
				unitBlueprint77.RightWeapon = littleSkeletonSword;
				unitBlueprint77.LeftWeapon = littleSkeletonShield;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 小骷髅 failed: " + ex); }

			try
			{
				unitBlueprint78 = F.CreateUnit(16, "神目森巫", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint78, new[] { 12, 130, 250 });
                unitBlueprint78.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[28], db.CombatMoves[29]
                }.ToArray();
				F.UnitStats(unitBlueprint78, 800f, true, 950, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				forestWitchStaff = F.CreateWeapon(4, "fazhang");
				forestWitchBlade = F.CreateWeapon(13, "qiu");
				F.EditMeleeWeapon(forestWitchBlade, 1.2f, 1.6f, 250f, 10f, 2f, 10f);
				// The staff is the right-hand weapon, and its unitToSpawn is 小骷髅, so it is null
				// here if that block failed.
				unitBlueprint78.RightWeapon = forestWitchStaff;
				unitBlueprint78.LeftWeapon = forestWitchBlade;
				forestWitchStaff.GetComponent<RangeWeapon>().unitToSpawn = unitBlueprint77;
				forestWitchStaff.GetComponent<RangeWeapon>().positionOffset = new Vector3(0f, 15f, 0f);
				forestWitchStaff.GetComponent<RangeWeapon>().spread = 15f;
				// Seven 小骷髅 per use, with a cooldown of 12, a spread of 15, a height offset of 15
				// and a range of 2.
				forestWitchStaff.GetComponent<RangeWeapon>().numberOfObjects = 7;
				forestWitchStaff.GetComponent<RangeWeapon>().internalCooldown = 12f;
				forestWitchStaff.GetComponent<Weapon>().maxRange = 2f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 神目森巫 failed: " + ex); }

			try
			{
				unitBlueprint79 = F.CreateUnit(16, "清远火枪手", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint79, new[]
				{
                    300, 301, 302, 303, 304, 305
				});
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint79, 120f, true, 300, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Weapon 68 fires a single object at range 90 with cooldown 3. Two-handed holding
				// is set on the blueprint.
				musketeerRifle = unitBlueprint79.RightWeapon = F.CreateWeapon(68, "qiu");
				unitBlueprint79.holdinigWithTwoHands = true;
				musketeerRifle.GetComponent<Weapon>().maxRange = 90f;
				musketeerRifle.GetComponent<RangeWeapon>().numberOfObjects = 1;
				musketeerRifle.GetComponent<RangeWeapon>().internalCooldown = 3f;
				musketeerRifle.GetComponent<RangeWeapon>().shootRecoil = 0.3f;
				musketeerRifle.GetComponent<RangeWeapon>().torsoRecoil = 0.3f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 清远火枪手 failed: " + ex); }

			try
			{
				unitBlueprint80 = F.CreateUnit(16, "潘州火器营", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint80, new[]
				{
                    300, 301, 302, 303, 304, 305
				});
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint80, 120f, true, 270, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Weapon 77 with its projectile made from weapon 58. It fires 3 objects with a
				// delay of 1 between spawns and a cooldown of 3.5.
				firearmsWeapon = F.CreateWeapon(77, "qiu");
				firearmsProjectile = F.CreateObject(db.Weapons[58].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				firearmsWeapon.GetComponent<RangeWeapon>().ObjectToSpawn = firearmsProjectile;
				unitBlueprint80.RightWeapon = firearmsWeapon;
				unitBlueprint80.holdinigWithTwoHands = true;
				firearmsWeapon.GetComponent<Weapon>().maxRange = 60f;
				firearmsWeapon.GetComponent<RangeWeapon>().numberOfObjects = 3;
				firearmsWeapon.GetComponent<RangeWeapon>().delayPerSpawn = 1f;
				firearmsWeapon.GetComponent<RangeWeapon>().internalCooldown = 3.5f;
				firearmsWeapon.GetComponent<RangeWeapon>().shootRecoil = 0.3f;
				firearmsWeapon.GetComponent<RangeWeapon>().torsoRecoil = 0.3f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 潘州火器营 failed: " + ex); }

			try
			{
				unitBlueprint81 = F.CreateUnit(16, "古代冲锋枪", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint81, new[]
				{
                    300, 301, 302, 303, 304, 305, 79
				});
				comment = "COMBAT MOVES";
                // The common eight moves. Cost 1200 is passed through UnitStats.
                unitBlueprint81.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[28], db.CombatMoves[29], db.CombatMoves[30]
                }.ToArray();
				F.UnitStats(unitBlueprint81, 300f, true, 1200, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				smgWeapon = F.CreateWeapon(69, "qiu");
				// Damage 90 is written to the created weapon's own ObjectToSpawn, the same way 麦爹
				// writes 300. If both guns share that object, whichever write runs last, this one,
				// is what they both carry.
				smgWeapon.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>().damage = 90f;
				// Scale is doubled along z only, making the gun longer without changing its width
				// or height.
				smgWeapon.transform.localScale = new Vector3(1f, 1f, 2f);
				unitBlueprint81.RightWeapon = smgWeapon;
				smgWeapon.GetComponent<Weapon>().maxRange = 60f;
				smgWeapon.GetComponent<RangeWeapon>().numberOfObjects = 14;
				smgWeapon.GetComponent<RangeWeapon>().delayPerSpawn = 0.08f;
				smgWeapon.GetComponent<RangeWeapon>().internalCooldown = 6f;
				smgWeapon.GetComponent<RangeWeapon>().shootRecoil = 1f;
				smgWeapon.GetComponent<RangeWeapon>().torsoRecoil = 0.8f;
				smgWeapon.GetComponent<RangeWeapon>().spread = 2.5f;
				smgRightHand = smgWeapon.GetComponentInChildren<HandRight>(true);
				smgLeftHand = smgWeapon.GetComponentInChildren<HandLeft>(true);
				if (smgRightHand != null)
				{
					// Hand markers are moved forward along z, the right to 0.15 and the left to
					// 0.3.
					smgRightHand.transform.localPosition = new Vector3(0f, 0f, 0.15f);
				}
				if (smgLeftHand != null)
				{
					smgLeftHand.transform.localPosition = new Vector3(0f, 0f, 0.3f);
				}

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代冲锋枪 failed: " + ex); }

			try
			{
				unitBlueprint82 = F.CreateUnit(16, "古代训练标靶", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint82, new[]
				{
                    300, 301, 302, 303, 304, 305, 79
				});
				comment = "COMBAT MOVES";
                // Two moves, 49 and 58.
                unitBlueprint82.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[49], db.CombatMoves[58]
                }.ToArray();
				comment = "STATS";
				F.UnitStats(unitBlueprint82, 280f, true, 140, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				targetWeapon = F.CreateWeapon(49, "qiu");
				// Written straight to weapon 49's ObjectToSpawn. engineerProjectile was made from
				// that same source earlier through F.CreateObject.
				targetWeapon.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>().damage = 80f;
				unitBlueprint82.RightWeapon = targetWeapon;
				unitBlueprint82.LeftWeapon = targetWeapon;
				// Range 12, one object per use, cooldown 3, no recoil. These settings also reach
				// 古代手雷.
				targetWeapon.GetComponent<Weapon>().maxRange = 12f;
				targetWeapon.GetComponent<RangeWeapon>().numberOfObjects = 1;
				targetWeapon.GetComponent<RangeWeapon>().internalCooldown = 3f;
				targetWeapon.GetComponent<RangeWeapon>().shootRecoil = 0f;
				targetWeapon.GetComponent<RangeWeapon>().torsoRecoil = 0f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代训练标靶 failed: " + ex); }

			try
			{
				unitBlueprint83 = F.CreateUnit(16, "古代手雷", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint83, new[]
				{
                    300, 301, 302, 303, 304, 305, 79
				});
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint83, 280f, true, 140, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Takes targetWeapon for both hands with no edits of its own, so it matches
				// 古代训练标靶's weapon exactly.
				unitBlueprint83.RightWeapon = targetWeapon;
				unitBlueprint83.LeftWeapon = targetWeapon;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代手雷 failed: " + ex); }

			try
			{
				unitBlueprint84 = F.CreateUnit(16, "古代轻型坦克", "Icons_128x128_NeonGravity");
				F.UnitStats(unitBlueprint84, 3000f, true, 1000, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Riders are 替身用单位 and 古代冲锋枪. tankCannon keeps the settings from 神话级坦克.
				F.SetRiders(unitBlueprint84, new[] { unitBlueprint29, unitBlueprint81 });
				unitBlueprint84.RightWeapon = tankCannon;
				// Health 3000 and cost -3200 are written after UnitStats. The health repeats the
				// value already passed to UnitStats.
				unitBlueprint84.health = 3000f;
				unitBlueprint84.costTweak = -3200f;
				unitBlueprint84.UnitBase = db.UnitBases[19];

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代轻型坦克 failed: " + ex); }

			try
			{
				unitBlueprint85 = F.CreateUnit(16, "古代步枪", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint85, new[]
				{
                    300, 301, 302, 303, 304, 305, 79
				});
				comment = "COMBAT MOVES";
				comment = "STATS";
				F.UnitStats(unitBlueprint85, 260f, true, 1250, 10000f, 1.1f, 100f, 1f,
                    1f, 1.5f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				ancientRifle = F.CreateWeapon(69, "qiu");
				// The projectile is replaced before its damage is set below, so the 180 goes on
				// ancientRifleProjectile.
				ancientRifleProjectile = F.CreateObject(db.Weapons[69].GetComponent<RangeWeapon>().ObjectToSpawn, "uweu");
				ancientRifle.GetComponent<RangeWeapon>().ObjectToSpawn = ancientRifleProjectile;
				// Scale (1.2, 0.8, 2.5) is set before the hand markers are positioned. Those
				// positions are local to the rifle.
				ancientRifle.transform.localScale = new Vector3(1.2f, 0.8f, 2.5f);
				ancientRifle.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>()
                    .damage = 180f;
				unitBlueprint85.RightWeapon = ancientRifle;
				ancientRifle.GetComponent<Weapon>().maxRange = 70f;
				ancientRifle.GetComponent<RangeWeapon>().delayPerSpawn = 0.08f;
				ancientRifle.GetComponent<RangeWeapon>().numberOfObjects = 3;
				// Three objects per use with a delay of 0.08, cooldown 2, spread 1.5, and no
				// recoil.
				ancientRifle.GetComponent<RangeWeapon>().internalCooldown = 2f;
				ancientRifle.GetComponent<RangeWeapon>().shootRecoil = 0f;
				ancientRifle.GetComponent<RangeWeapon>().torsoRecoil = 0f;
				ancientRifle.GetComponent<RangeWeapon>().spread = 1.5f;
				ancientRifleRightHand = ancientRifle.GetComponentInChildren<HandRight>(true);
				ancientRifleLeftHand = ancientRifle.GetComponentInChildren<HandLeft>(true);
				if (ancientRifleRightHand != null)
				{
					ancientRifleRightHand.transform.localPosition = new Vector3(0f, 0f, 0.15f);
				}
				if (ancientRifleLeftHand != null)
				{
					ancientRifleLeftHand.transform.localPosition = new Vector3(0f, 0f, 0.3f);
				}

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 古代步枪 failed: " + ex); }

			try
			{
				unitBlueprint86 = F.CreateUnit(56, "骷髅勇士", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint86, new[]
				{
                    229, 230, 10, 3, 228, 231, 233, 234, 232
				});
                // Five moves: 21, 22, 23, 28 and 29. 小骷髅 and 骷髅弓手 use the same five.
                unitBlueprint86.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[28], db.CombatMoves[29]
                }.ToArray();
				F.UnitStats(unitBlueprint86, 500f, true, 80, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				// Speed 2.8 is written after UnitStats. One weapon from index 30 fills both hands.
				unitBlueprint86.movementSpeedMuiltiplier = 2.8f;
				skeletonWarriorWeapon = F.CreateWeapon(30, "qiu");
				F.EditMeleeWeapon(skeletonWarriorWeapon, 1.2f, 1.6f, 250f, 100f, 2f, 10f);
				skeletonWarriorWeapon.GetComponent<Weapon>().maxRange = 1.6f;
				// Same precondition as 小骷髅: the weapon root must carry a CollisionSound.
				skeletonWarriorWeapon.GetComponent<CollisionSound>().SoundEffectRef = "Asia Attacks/Katana";
				unitBlueprint86.RightWeapon = skeletonWarriorWeapon;
				unitBlueprint86.LeftWeapon = skeletonWarriorWeapon;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 骷髅勇士 failed: " + ex); }

			try
			{
				unitBlueprint87 = F.CreateUnit(57, "骷髅弓手", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint87, new[]
				{
                    229, 230, 10, 3, 228, 231, 233, 234, 232
				});
                unitBlueprint87.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[21], db.CombatMoves[22], db.CombatMoves[23],
                    db.CombatMoves[28], db.CombatMoves[29]
                }.ToArray();
				F.UnitStats(unitBlueprint87, 300f, true, 80, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "WEAPONS";
				unitBlueprint87.movementSpeedMuiltiplier = 2.8f;
				skeletonBow = F.CreateWeapon(14, "qiu");
				// Damage 180 is written to weapon 14's own ObjectToSpawn without replacing it.
				// guardBow also comes from index 14, while qiArcherBow swaps its projectile first.
				skeletonBow.GetComponent<RangeWeapon>().ObjectToSpawn.GetComponentInChildren<ProjectileHit>()
                    .damage = 180f;
				unitBlueprint87.RightWeapon = skeletonBow;
				skeletonBow.GetComponent<Weapon>().maxRange = 60f;
				skeletonBow.GetComponent<RangeWeapon>().numberOfObjects = 1;
				skeletonBow.GetComponent<RangeWeapon>().internalCooldown = 3f;

				comment = "-------------------UNIT BELOW-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 骷髅弓手 failed: " + ex); }

			try
			{
				unitBlueprint88 = F.CreateUnit(62, "骷髅领主", "Icons_128x128_NeonGravity");
				comment = "CLOTHING";
				F.SetClothing(unitBlueprint88, new[]
				{
                    229, 230, 73, 10, 3, 75, 228, 231, 233, 234, 232
				});
                // Nine moves: 22 to 27, 38, 39 and 78. Both 达芬奇亲 blueprints use the same nine.
                unitBlueprint88.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24], db.CombatMoves[25],
                    db.CombatMoves[26], db.CombatMoves[27], db.CombatMoves[38], db.CombatMoves[39],
                    db.CombatMoves[78]
                }.ToArray();
				F.UnitStats(unitBlueprint88, 1800f, true, 80, 10000f, 1.1f, 100f, 1f,
                    0.9f, 1.2f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				unitBlueprint88.movementSpeedMuiltiplier = 3f;
				comment = "WEAPONS";
				// Weapon 19 goes through EditMeleeWeapon before its range of 1.6 and sound are
				// written.
				skeletonLordWeapon = F.CreateWeapon(19, "qiu");
				F.EditMeleeWeapon(skeletonLordWeapon, 1.2f, 1.6f, 260f, 200f, 2f, 10f);
				skeletonLordWeapon.GetComponent<Weapon>().maxRange = 1.6f;
				skeletonLordWeapon.GetComponent<CollisionSound>().SoundEffectRef = "Asia Attacks/Katana";
				unitBlueprint88.RightWeapon = skeletonLordWeapon;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 骷髅领主 failed: " + ex); }

			try
			{
				unitBlueprint89 = F.CreateUnit(16, "高阶骸骨法师3号", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint89, new int[0]);
				F.UnitStats(unitBlueprint89, 1800f, true, 2000, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Uses the invisible base from 隐形石化者, which is null if that block failed before
				// building it.
				unitBlueprint89.UnitBase = invisibleUnitBase;
				comment = "COMBAT MOVES";
				mage3Staff = F.CreateWeapon(4, "fazhang");
				mageBlade = F.CreateWeapon(30, "qiu");
				F.EditMeleeWeapon(mageBlade, 1.2f, 1.6f, 350f, 100f, 2f, 10f);
				mageBlade.GetComponent<Weapon>().maxRange = 1.6f;
				unitBlueprint89.RightWeapon = mage3Staff;
				unitBlueprint89.LeftWeapon = mageBlade;
				// Summons one 骷髅领主 per use on a 40 second cooldown at range 300. The staff is then
				// scaled to zero.
				mage3Staff.GetComponent<RangeWeapon>().unitToSpawn = unitBlueprint88;
				mage3Staff.GetComponent<RangeWeapon>().positionOffset = new Vector3(0f, 15f, 0f);
				mage3Staff.GetComponent<RangeWeapon>().spread = 15f;
				mage3Staff.GetComponent<RangeWeapon>().numberOfObjects = 1;
				mage3Staff.GetComponent<RangeWeapon>().internalCooldown = 40f;
				mage3Staff.GetComponent<Weapon>().maxRange = 300f;
				mage3Staff.transform.localScale = new Vector3(0f, 0f, 0f);

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 高阶骸骨法师3号 failed: " + ex); }

			try
			{
				unitBlueprint90 = F.CreateUnit(16, "高阶骸骨法师2号", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint90, new int[0]);
				F.UnitStats(unitBlueprint90, 1800f, true, 2000, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				// Its rider is 高阶骸骨法师3号. Mounting three deep, 高阶骸骨法师 carries this unit, which
				// carries 3号, so each layer brings its own summon staff.
				F.SetRiders(unitBlueprint90, new[] { unitBlueprint89 });
				unitBlueprint90.UnitBase = invisibleUnitBase;
				comment = "COMBAT MOVES";
				mage2Staff = F.CreateWeapon(4, "fazhang");
				unitBlueprint90.RightWeapon = mageBlade;
				unitBlueprint90.LeftWeapon = mage2Staff;
				// Summons six 骷髅弓手 per use on an 80 second cooldown, and is also scaled to zero.
				mage2Staff.GetComponent<RangeWeapon>().unitToSpawn = unitBlueprint87;
				mage2Staff.GetComponent<RangeWeapon>().positionOffset = new Vector3(0f, 15f, 0f);
				mage2Staff.GetComponent<RangeWeapon>().spread = 15f;
				mage2Staff.GetComponent<RangeWeapon>().numberOfObjects = 6;
				mage2Staff.GetComponent<RangeWeapon>().internalCooldown = 80f;
				mage2Staff.GetComponent<Weapon>().maxRange = 300f;
				mage2Staff.transform.localScale = new Vector3(0f, 0f, 0f);

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 高阶骸骨法师2号 failed: " + ex); }

			try
			{
				unitBlueprint91 = F.CreateUnit(16, "高阶骸骨法师", "Icons_128x128_NeonGravity");
				// The top of the chain: rider 高阶骸骨法师2号, visible clothing, and a staff that stays
				// at normal scale.
				F.SetRiders(unitBlueprint91, new[] { unitBlueprint90 });
				F.SetClothing(unitBlueprint91, new[] { 12, 130, 250, 252, 76, 77 });
				F.UnitStats(unitBlueprint91, 2800f, true, 3500, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				mageStaff = unitBlueprint91.RightWeapon = F.CreateWeapon(4, "fazhang");
				unitBlueprint91.LeftWeapon = mageBlade;
				// Summons three 骷髅勇士 per use on a 20 second cooldown at range 300.
				mageStaff.GetComponent<RangeWeapon>().unitToSpawn = unitBlueprint86;
				mageStaff.GetComponent<RangeWeapon>().positionOffset = new Vector3(0f, 15f, 0f);
				mageStaff.GetComponent<RangeWeapon>().spread = 15f;
				mageStaff.GetComponent<RangeWeapon>().numberOfObjects = 3;
				mageStaff.GetComponent<RangeWeapon>().internalCooldown = 20f;
				mageStaff.GetComponent<Weapon>().maxRange = 300f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 高阶骸骨法师 failed: " + ex); }

			try
			{
				unitBlueprint92 = F.CreateUnit(62, "高阶骸骨达芬奇亲", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint92, new[]
				{
                    357, 358, 359, 360, 361, 362
				});
				F.UnitStats(unitBlueprint92, 600f, true, 60, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
                unitBlueprint92.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[26], db.CombatMoves[27],
                    db.CombatMoves[38], db.CombatMoves[39], db.CombatMoves[78]
                }.ToArray();
				comment = "COMBAT MOVES";
				// Right and left staffs from indices 41 and 40. Both are edited again in the last
				// unit block.
				daVinciRight = F.CreateWeapon(41, "fazhang");
				daVinciLeft = F.CreateWeapon(40, "fazhang");
				unitBlueprint92.RightWeapon = daVinciRight;
				unitBlueprint92.LeftWeapon = daVinciLeft;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 高阶骸骨达芬奇亲 failed: " + ex); }

			try
			{
				unitBlueprint93 = F.CreateUnit(16, "高阶骸骨达芬奇", "Icons_128x128_NeonGravity");
				F.SetClothing(unitBlueprint93, new int[0]);
				// UnitBase is set before UnitStats here, the reverse of the two mage blocks.
				unitBlueprint93.UnitBase = invisibleUnitBase;
				F.UnitStats(unitBlueprint93, 2800f, true, 3500, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
				comment = "COMBAT MOVES";
				daVinciStaff = unitBlueprint93.RightWeapon = F.CreateWeapon(4, "fazhang");
				daVinciStaff.transform.localScale = new Vector3(0f, 0f, 0f);
				// Summons six 高阶骸骨达芬奇亲 per use, on a cooldown of 2000 and a range of 1.5. The
				// staff is scaled to zero.
				daVinciStaff.GetComponent<RangeWeapon>().unitToSpawn = unitBlueprint92;
				daVinciStaff.GetComponent<RangeWeapon>().positionOffset = new Vector3(0f, 15f, 0f);
				daVinciStaff.GetComponent<RangeWeapon>().spread = 15f;
				daVinciStaff.GetComponent<RangeWeapon>().numberOfObjects = 6;
				daVinciStaff.GetComponent<RangeWeapon>().internalCooldown = 2000f;
				daVinciStaff.GetComponent<Weapon>().maxRange = 1.5f;

				comment = "-------------------TRIBAL-------------------";
			}
			catch (Exception ex) { Plugin.Warn("[unit] 高阶骸骨达芬奇 failed: " + ex); }

			try
			{
				unitBlueprint94 = F.CreateUnit(16, "高阶达芬奇亲", "Icons_128x128_NeonGravity");
				// Its rider is 高阶骸骨达芬奇, which carries the summon staff for 高阶骸骨达芬奇亲.
				F.SetRiders(unitBlueprint94, new[] { unitBlueprint93 });
				F.SetClothing(unitBlueprint94, new[]
				{
                    357, 358, 359, 360, 361, 362
				});
				F.UnitStats(unitBlueprint94, 2800f, true, 600, 10000f, 1.1f, 100f, 1f,
                    1.2f, 1f, 6f, true, "Footsteps/Small",
                    "Tribal Attack Vocals/Club", "Tribal Death Vocals/Club");
                unitBlueprint94.objectsToSpawnAsChildren = new List<GameObject>
				{
                    db.CombatMoves[22], db.CombatMoves[23], db.CombatMoves[24],
                    db.CombatMoves[25], db.CombatMoves[26], db.CombatMoves[27],
                    db.CombatMoves[38], db.CombatMoves[39], db.CombatMoves[78]
                }.ToArray();
				comment = "COMBAT MOVES";
				unitBlueprint94.RightWeapon = daVinciRight;
				// daVinciRight and daVinciLeft are the objects already held by 高阶骸骨达芬奇亲, so this
				// scale, both EditMeleeWeapon calls and the range of 1.2 also change that unit's
				// weapons.
				daVinciRight.transform.localScale = new Vector3(1f, 1.2f, 1f);
				unitBlueprint94.LeftWeapon = daVinciLeft;
				F.EditMeleeWeapon(daVinciRight, 1.2f, 1.6f, 260f, 200f, 2f, 10f);
				F.EditMeleeWeapon(daVinciLeft, 1.2f, 1.6f, 260f, 200f, 2f, 10f);
				daVinciRight.GetComponent<Weapon>().maxRange = 1.2f;
			}
			catch (Exception ex) { Plugin.Warn("[unit] 高阶达芬奇亲 failed: " + ex); }

			// ---- FACTIONS ----
			armersFaction = F.CreateFaction(0, "Armers", "Icons_128x128_Assasin");
			// Twenty-five calls add blueprints to Armers. Each passes the field's current value,
			// which is null if that unit's block failed before assignment.
			F.AddToFaction(unitBlueprint23, armersFaction);
			F.AddToFaction(unitBlueprint25, armersFaction);
			F.AddToFaction(unitBlueprint24, armersFaction);
			F.AddToFaction(unitBlueprint26, armersFaction);
			F.AddToFaction(unitBlueprint77, armersFaction);
			F.AddToFaction(unitBlueprint38, armersFaction);
			F.AddToFaction(unitBlueprint41, armersFaction);
			F.AddToFaction(unitBlueprint42, armersFaction);
			F.AddToFaction(unitBlueprint40, armersFaction);
			F.AddToFaction(unitBlueprint36, armersFaction);
			F.AddToFaction(unitBlueprint37, armersFaction);
			F.AddToFaction(unitBlueprint65, armersFaction);
			F.AddToFaction(unitBlueprint35, armersFaction);
			F.AddToFaction(unitBlueprint30, armersFaction);
			F.AddToFaction(unitBlueprint45, armersFaction);
			F.AddToFaction(unitBlueprint46, armersFaction);
			F.AddToFaction(unitBlueprint47, armersFaction);
			F.AddToFaction(unitBlueprint39, armersFaction);
			F.AddToFaction(unitBlueprint56, armersFaction);
			F.AddToFaction(unitBlueprint48, armersFaction);
			F.AddToFaction(unitBlueprint54, armersFaction);
			F.AddToFaction(unitBlueprint55, armersFaction);
			F.AddToFaction(unitBlueprint78, armersFaction);
			F.AddToFaction(unitBlueprint91, armersFaction);
			F.AddToFaction(unitBlueprint94, armersFaction);

			// Twenty-four calls add the units built from 货车 onward to figure, leaving out the
			// summoned and rider-only ones. This faction is created with the same first argument,
			// 0, as Armers.
			figureFaction = F.CreateFaction(0, "figure", "Icons_128x128_NeonGravity");
			F.AddToFaction(unitBlueprint73, figureFaction);
			F.AddToFaction(unitBlueprint75, figureFaction);
			F.AddToFaction(unitBlueprint74, figureFaction);
			F.AddToFaction(unitBlueprint76, figureFaction);
			F.AddToFaction(unitBlueprint72, figureFaction);
			F.AddToFaction(unitBlueprint57, figureFaction);
			F.AddToFaction(unitBlueprint52, figureFaction);
			F.AddToFaction(unitBlueprint70, figureFaction);
			F.AddToFaction(unitBlueprint58, figureFaction);
			F.AddToFaction(unitBlueprint68, figureFaction);
			F.AddToFaction(unitBlueprint67, figureFaction);
			F.AddToFaction(unitBlueprint71, figureFaction);
			F.AddToFaction(unitBlueprint66, figureFaction);
			F.AddToFaction(unitBlueprint69, figureFaction);
			F.AddToFaction(unitBlueprint59, figureFaction);
			F.AddToFaction(unitBlueprint60, figureFaction);
			F.AddToFaction(unitBlueprint61, figureFaction);
			F.AddToFaction(unitBlueprint62, figureFaction);
			F.AddToFaction(unitBlueprint63, figureFaction);
			F.AddToFaction(unitBlueprint64, figureFaction);
			F.AddToFaction(unitBlueprint49, figureFaction);
			F.AddToFaction(unitBlueprint50, figureFaction);
			F.AddToFaction(unitBlueprint51, figureFaction);
			F.AddToFaction(unitBlueprint53, figureFaction);

			// The four 戚家军 and 倭军 units from one contiguous run of blocks.
			oldageQiFaction = F.CreateFaction(10, "oldage qi", "Icons_128x128_NeonGravity");
			F.AddToFaction(unitBlueprint31, oldageQiFaction);
			F.AddToFaction(unitBlueprint32, oldageQiFaction);
			F.AddToFaction(unitBlueprint33, oldageQiFaction);
			F.AddToFaction(unitBlueprint34, oldageQiFaction);

			// Eight units, including 潘州连弩营 from much earlier in the file and 古代轻型坦克, whose riders
			// themselves belong to no faction here except 古代冲锋枪.
			oldageWarFaction = F.CreateFaction(9, "oldage war", "Icons_128x128_Assasin");
			F.AddToFaction(unitBlueprint82, oldageWarFaction);
			F.AddToFaction(unitBlueprint83, oldageWarFaction);
			F.AddToFaction(unitBlueprint81, oldageWarFaction);
			F.AddToFaction(unitBlueprint85, oldageWarFaction);
			F.AddToFaction(unitBlueprint79, oldageWarFaction);
			F.AddToFaction(unitBlueprint80, oldageWarFaction);
			F.AddToFaction(unitBlueprint84, oldageWarFaction);
			F.AddToFaction(unitBlueprint27, oldageWarFaction);

			// ---- SPRITE EDITING ----
			comment = "-------------------SPRITE EDITING BELOW-------------------";
		}
	}
}
