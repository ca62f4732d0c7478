/*
 * Holds the game's shared state in one lazily created instance: option settings, ship part
 * selections and paints, per-stage records, an item table and achievement flags. The tables must
 * be allocated first by pl_table_create, create_event_table and hash_table_create, because
 * setting_game_informaion_load fills p_stage_info and sp_event in place and hash_table_load writes
 * into item_hash using the num_version_up and ls_num values that the load fills. Values persist
 * through EncryptedPlayerPrefs under fixed keys. Stage records are stored as Base64
 * BinaryFormatter data and read back through a binder that admits only the stage record type.
 * event_ch reads row 0 of the stage records, reports achievements through Social.ReportProgress
 * and raises flags in sp_event so each flagged report fires only once; the flags reach storage
 * only when save_event_table runs.
 */
using System;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class game_global
{
	private game_global()
	{
	}

	/// <summary>
	/// Lazily creates the single instance on first access; the private constructor leaves this
	/// getter as the only way to obtain one.
	/// </summary>
	public static game_global Instance
	{
		get
		{
			if (game_global._instance == null)
			{
				game_global._instance = new game_global();
			}
			return game_global._instance;
		}
	}

	/// <summary>
	/// Creates 50 cleared event flags. Only slots 0 to 18 are used by event_ch.
	/// </summary>
	public void create_event_table()
	{
		this.sp_event = new bool[50];
		for (int i = 0; i < this.sp_event.Length; i++)
		{
			this.sp_event[i] = false;
		}
	}

	/// <summary>
	/// Writes each flag as 1 or 0 under keys "event0" to "event49"; sp_event must already exist,
	/// and load_event_table reads back the same keys.
	/// </summary>
	public void save_event_table()
	{
		string text = "event";
		for (int i = 0; i < this.sp_event.Length; i++)
		{
			string key = text + i.ToString();
			if (this.sp_event[i])
			{
				EncryptedPlayerPrefs.SetInt(key, 1);
			}
			else
			{
				EncryptedPlayerPrefs.SetInt(key, 0);
			}
		}
	}

	/// <summary>
	/// Only a stored 1 sets a flag and any other value clears it. The array must be allocated by
	/// create_event_table first, and its length decides how many keys are read.
	/// </summary>
	public void load_event_table()
	{
		string text = "event";
		for (int i = 0; i < this.sp_event.Length; i++)
		{
			string key = text + i.ToString();
			if (EncryptedPlayerPrefs.GetInt(key) == 1)
			{
				this.sp_event[i] = true;
			}
			else
			{
				this.sp_event[i] = false;
			}
		}
	}

	/// <summary>
	/// True only when all three stages of sector n in row 0 are cleared with zero deaths; the first
	/// uncleared stage or stage with a death returns false at once.
	/// </summary>
	private bool sector_serch_nodead(int n)
	{
		for (int i = 0; i < 3; i++)
		{
			if (!this.p_stage_info[0, n, i].is_clear || this.p_stage_info[0, n, i].deth_count > 0)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// With dcheck false, every stage of every sector below max_sector must be cleared; with true,
	/// each must also have zero deaths. Example: a single death anywhere fails the true case while
	/// the false case can still pass.
	/// </summary>
	private bool all_sector_serch(bool dcheck)
	{
		if (!dcheck)
		{
			for (int i = 0; i < this.max_sector; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					if (!this.p_stage_info[0, i, j].is_clear)
					{
						return false;
					}
				}
			}
		}
		else
		{
			for (int k = 0; k < this.max_sector; k++)
			{
				for (int l = 0; l < 3; l++)
				{
					if (!this.p_stage_info[0, k, l].is_clear || this.p_stage_info[0, k, l].deth_count > 0)
					{
						return false;
					}
				}
			}
		}
		return true;
	}

	/// <summary>
	/// True only when last_body, last_engine, last_head and last_wing are all 0 on every stage of
	/// row 0; any nonzero field ends the scan with false.
	/// </summary>
	private bool all_serch_last_part()
	{
		for (int i = 0; i < this.max_sector; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				if (this.p_stage_info[0, i, j].last_body != 0 || this.p_stage_info[0, i, j].last_engine != 0 || this.p_stage_info[0, i, j].last_head != 0 || this.p_stage_info[0, i, j].last_wing != 0)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Maps sectors 0 to 12 to their deathless achievement IDs and reports each at 100 percent; any
	/// other n reports nothing. The callbacks are empty, so a failed report is neither retried nor
	/// noted.
	/// </summary>
	private void reportprogress(int n)
	{
		if (n == 0)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_0", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 1)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_1", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 2)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_2", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 3)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_3", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 4)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_4", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 5)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_5", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 6)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_6", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 7)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_7", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 8)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_8", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 9)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_9", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 10)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_10", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 11)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_11", 100.0, delegate(bool success)
			{
			});
		}
		if (n == 12)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_NODEAD_SECTOR_12", 100.0, delegate(bool success)
			{
			});
		}
	}

	/// <summary>
	/// Reports the clear achievement for each of sectors 0 to 12 whose three stages are all
	/// cleared. No flag guards these, so every call to event_ch reports every cleared sector again.
	/// p_stage_info must span at least 13 sectors.
	/// </summary>
	private void ch_nomalclear()
	{
		if (this.p_stage_info[0, 0, 0].is_clear && this.p_stage_info[0, 0, 1].is_clear && this.p_stage_info[0, 0, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_0", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 1, 0].is_clear && this.p_stage_info[0, 1, 1].is_clear && this.p_stage_info[0, 1, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_1", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 2, 0].is_clear && this.p_stage_info[0, 2, 1].is_clear && this.p_stage_info[0, 2, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_2", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 3, 0].is_clear && this.p_stage_info[0, 3, 1].is_clear && this.p_stage_info[0, 3, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_3", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 4, 0].is_clear && this.p_stage_info[0, 4, 1].is_clear && this.p_stage_info[0, 4, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_4", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 5, 0].is_clear && this.p_stage_info[0, 5, 1].is_clear && this.p_stage_info[0, 5, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_5", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 6, 0].is_clear && this.p_stage_info[0, 6, 1].is_clear && this.p_stage_info[0, 6, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_6", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 7, 0].is_clear && this.p_stage_info[0, 7, 1].is_clear && this.p_stage_info[0, 7, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_7", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 8, 0].is_clear && this.p_stage_info[0, 8, 1].is_clear && this.p_stage_info[0, 8, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_8", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 9, 0].is_clear && this.p_stage_info[0, 9, 1].is_clear && this.p_stage_info[0, 9, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_9", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 10, 0].is_clear && this.p_stage_info[0, 10, 1].is_clear && this.p_stage_info[0, 10, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_10", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 11, 0].is_clear && this.p_stage_info[0, 11, 1].is_clear && this.p_stage_info[0, 11, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_11", 100.0, delegate(bool success)
			{
			});
		}
		if (this.p_stage_info[0, 12, 0].is_clear && this.p_stage_info[0, 12, 1].is_clear && this.p_stage_info[0, 12, 2].is_clear)
		{
			Social.ReportProgress("ACHIEVEMENT_ID_CLEAR_SECTOR_12", 100.0, delegate(bool success)
			{
			});
		}
	}

	/// <summary>
	/// Runs every check in one pass, so a single call can raise several flags; a flag that is
	/// already true skips both its check and its report. New flags live only in sp_event until
	/// save_event_table writes them.
	/// </summary>
	public void event_ch()
	{
		this.ch_nomalclear();
		// Sectors 0 to 11 use their own index as their flag slot.
		for (int i = 0; i < 12; i++)
		{
			if (!this.sp_event[i] && this.sector_serch_nodead(i))
			{
				this.sp_event[i] = true;
				this.reportprogress(i);
			}
		}
		// Slot 12 is taken below, so sector 12's deathless-clear flag is kept in slot 18.
		if (!this.sp_event[18] && this.sector_serch_nodead(12))
		{
			this.sp_event[18] = true;
			this.reportprogress(12);
		}
		// Besides setting the flag, the all-clear writes load_flg through plain PlayerPrefs rather
		// than the encrypted store.
		if (!this.sp_event[12] && this.all_sector_serch(false))
		{
			this.sp_event[12] = true;
			PlayerPrefs.SetInt("load_flg", 1);
			Social.ReportProgress("ACHIEVEMENT_ID_ALL_CLEAR", 100.0, delegate(bool success)
			{
			});
		}
		if (!this.sp_event[13] && this.all_sector_serch(true))
		{
			this.sp_event[13] = true;
			Social.ReportProgress("ACHIEVEMENT_ID_ALL_CLEAR_NODEAD", 100.0, delegate(bool success)
			{
			});
		}
		// Slot 14 needs every stage cleared and every last part field at 0; slot 15 also needs
		// zero deaths and sets fromstage_timewarp.
		if (!this.sp_event[14] && this.all_sector_serch(false) && this.all_serch_last_part())
		{
			this.sp_event[14] = true;
			Social.ReportProgress("ACHIEVEMENT_ID_ALL_CLEAR_BASE_PARTS", 100.0, delegate(bool success)
			{
			});
		}
		if (!this.sp_event[15] && this.all_sector_serch(true) && this.all_serch_last_part())
		{
			this.fromstage_timewarp = true;
			this.sp_event[15] = true;
			Social.ReportProgress("ACHIEVEMENT_ID_ALL_CLEAR_NODEAD_BASE_PARTS", 100.0, delegate(bool success)
			{
			});
		}
		// Deaths are summed over row 0 of every stage. The flag needs more than 400, so a total of
		// exactly 400 does not count.
		if (!this.sp_event[16])
		{
			int total_deaths = 0;
			for (int j = 0; j < this.max_sector; j++)
			{
				for (int k = 0; k < 3; k++)
				{
					total_deaths += this.p_stage_info[0, j, k].deth_count;
				}
			}
			if (total_deaths > 400)
			{
				this.sp_event[16] = true;
				Social.ReportProgress("ACHIEVEMENT_ID_DEATH_COUNT", 100.0, delegate(bool success)
				{
				});
			}
		}
		if (!this.sp_event[17])
		{
			int total_play_time = 0;
			for (int l = 0; l < this.max_sector; l++)
			{
				for (int m = 0; m < 3; m++)
				{
					total_play_time += this.p_stage_info[0, l, m].play_time;
				}
			}
			// Needs strictly more than 18000 of summed play_time across all stages.
			if (total_play_time > 18000)
			{
				this.sp_event[17] = true;
				Social.ReportProgress("ACHIEVEMENT_ID_PLAY_TIME", 100.0, delegate(bool success)
				{
				});
			}
		}
	}

	/// <summary>
	/// Allocates item_hash as [2, max_sector, 3] with num 0, die_cho and type "none" and beffect
	/// false, then fills the ten shop colors. It must run before hash_table_load, which writes into
	/// these entries.
	/// </summary>
	public void hash_table_create()
	{
		this.item_hash = new item_information.item_i[2, this.max_sector, 3];
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < this.max_sector; j++)
			{
				for (int k = 0; k < 3; k++)
				{
					this.item_hash[i, j, k].num = 0;
					this.item_hash[i, j, k].die_cho = "none";
					this.item_hash[i, j, k].type = "none";
					this.item_hash[i, j, k].beffect = false;
				}
			}
		}
		this.shop_colors = new Color[10];
		this.shop_colors[0] = new Color(1f, 0.827451f, 0.827451f);
		this.shop_colors[1] = new Color(1f, 0.403921574f, 0.917647064f);
		this.shop_colors[2] = new Color(0.305882365f, 0.478431374f, 1f);
		this.shop_colors[3] = new Color(0.4117647f, 0.941176474f, 1f);
		this.shop_colors[4] = new Color(0.435294122f, 1f, 0.572549045f);
		this.shop_colors[5] = new Color(0.5372549f, 0.6745098f, 0.2f);
		this.shop_colors[6] = new Color(1f, 0.650980411f, 0.125490203f);
		this.shop_colors[7] = new Color(1f, 0.9843137f, 0.0509803928f);
		this.shop_colors[8] = new Color(0.6470588f, 0.368627459f, 1f);
		this.shop_colors[9] = new Color(0.8352941f, 0.7764706f, 1f);
	}

	/// <summary>
	/// Indexes 0 to 8 each pick a fixed color; any other value, including negatives or 9, falls
	/// through to the final color.
	/// </summary>
	public Color particle_return()
	{
		if (this.select_particle_index == 0)
		{
			return new Color(1f, 0f, 0f);
		}
		if (this.select_particle_index == 1)
		{
			return new Color(1f, 0.8313726f, 0f);
		}
		if (this.select_particle_index == 2)
		{
			return new Color(0f, 1f, 0.0470588244f);
		}
		if (this.select_particle_index == 3)
		{
			return new Color(0f, 1f, 0.7137255f);
		}
		if (this.select_particle_index == 4)
		{
			return new Color(0f, 0.9764706f, 1f);
		}
		if (this.select_particle_index == 5)
		{
			return new Color(0f, 0.5725491f, 1f);
		}
		if (this.select_particle_index == 6)
		{
			return new Color(0f, 0.2156863f, 1f);
		}
		if (this.select_particle_index == 7)
		{
			return new Color(0.4117647f, 0f, 1f);
		}
		if (this.select_particle_index == 8)
		{
			return new Color(0.7529412f, 0f, 1f);
		}
		return new Color(1f, 0f, 0.7882353f);
	}

	/// <summary>
	/// Allocates p_stage_info as [2, max_sector, 3] with every count, part, time and clear flag
	/// zeroed. It must come before pl_table_load, which overwrites entries in place and leaves
	/// entries with no stored data at these defaults.
	/// </summary>
	public void pl_table_create()
	{
		this.p_stage_info = new player_inf.p_stage_inf[2, this.max_sector, 3];
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < this.max_sector; j++)
			{
				for (int k = 0; k < 3; k++)
				{
					this.p_stage_info[i, j, k].deth_count = 0;
					this.p_stage_info[i, j, k].is_clear = false;
					this.p_stage_info[i, j, k].last_body = 0;
					this.p_stage_info[i, j, k].last_engine = 0;
					this.p_stage_info[i, j, k].last_wing = 0;
					this.p_stage_info[i, j, k].last_head = 0;
					this.p_stage_info[i, j, k].play_time = 0;
					this.p_stage_info[i, j, k].min_clear_time = 0f;
				}
			}
		}
	}

	/// <summary>
	/// Reads only row 0. Within a sector the key grows because text is appended to rather than
	/// rebuilt: for sector 2 the keys are play_table_2_0, play_table_2_0_1 and play_table_2_0_1_2.
	/// pl_table_save builds the same keys, so the two must change together.
	/// </summary>
	public void pl_table_load()
	{
		BinaryFormatter inst = new BinaryFormatter();
		// The binder throws SerializationException for any type name other than
		// player_inf.p_stage_inf, so a stored record naming another type stops the load instead of
		// creating that type.
		inst.Binder = new stage_info_binder();
		string stored;
		for (int i = 0; i < this.max_sector; i++)
		{
			string text = "play_table_" + i.ToString();
			for (int j = 0; j < 3; j++)
			{
				text = text + "_" + j.ToString();
				stored = EncryptedPlayerPrefs.GetString(text);
				// A missing or empty string leaves the entry at the value pl_table_create set.
				if (!string.IsNullOrEmpty(stored))
				{
					MemoryStream serializationStream = new MemoryStream(Convert.FromBase64String(stored));
					game_global.Instance.p_stage_info[0, i, j] = (player_inf.p_stage_inf)inst.Deserialize(serializationStream);
				}
			}
		}
	}

	/// <summary>
	/// Serializes each row 0 entry to Base64 under the keys that pl_table_load reads; row 1 is
	/// never written.
	/// </summary>
	public void pl_table_save()
	{
		BinaryFormatter inst = new BinaryFormatter();
		for (int i = 0; i < this.max_sector; i++)
		{
			string text = "play_table_" + i.ToString();
			for (int j = 0; j < 3; j++)
			{
				text = text + "_" + j.ToString();
				MemoryStream memoryStream = new MemoryStream();
				inst.Serialize(memoryStream, game_global.Instance.p_stage_info[0, i, j]);
				EncryptedPlayerPrefs.SetString(text, Convert.ToBase64String(memoryStream.GetBuffer()));
			}
		}
	}

	/// <summary>
	/// Sets beffect on every stage of the sectors before num_version_up and on the first ls_num
	/// stages of sector num_version_up. Example: num_version_up 2 and ls_num 1 mark sectors 0 and 1
	/// fully and only stage 0 of sector 2. num_version_up must be below max_sector and ls_num at
	/// most 3, or the indexing goes out of range.
	/// </summary>
	public void hash_table_load()
	{
		for (int i = 0; i <= this.num_version_up; i++)
		{
			if (this.num_version_up == i)
			{
				for (int j = 0; j < this.ls_num; j++)
				{
					this.item_hash[0, i, j].beffect = true;
				}
			}
			else
			{
				for (int k = 0; k < 3; k++)
				{
					this.item_hash[0, i, k].beffect = true;
				}
			}
		}
		// The fixed rewards sit on stages 0 and 2 of sectors 0 to 11; stage 1 and all of sector 12
		// keep num 0 and type "none".
		this.item_hash[0, 0, 0].num = 1;
		this.item_hash[0, 0, 0].type = "head";
		this.item_hash[0, 0, 2].num = 1;
		this.item_hash[0, 0, 2].type = "paint";
		this.item_hash[0, 1, 0].num = 1;
		this.item_hash[0, 1, 0].type = "engine";
		this.item_hash[0, 1, 2].num = 2;
		this.item_hash[0, 1, 2].type = "paint";
		this.item_hash[0, 2, 0].num = 1;
		this.item_hash[0, 2, 0].type = "wing";
		this.item_hash[0, 2, 2].num = 1;
		this.item_hash[0, 2, 2].type = "body";
		this.item_hash[0, 3, 0].num = 3;
		this.item_hash[0, 3, 0].type = "paint";
		this.item_hash[0, 3, 2].num = 2;
		this.item_hash[0, 3, 2].type = "wing";
		this.item_hash[0, 4, 0].num = 4;
		this.item_hash[0, 4, 0].type = "paint";
		this.item_hash[0, 4, 2].num = 2;
		this.item_hash[0, 4, 2].type = "body";
		this.item_hash[0, 5, 0].num = 2;
		this.item_hash[0, 5, 0].type = "head";
		this.item_hash[0, 5, 2].num = 2;
		this.item_hash[0, 5, 2].type = "engine";
		this.item_hash[0, 6, 0].num = 3;
		this.item_hash[0, 6, 0].type = "wing";
		this.item_hash[0, 6, 2].num = 5;
		this.item_hash[0, 6, 2].type = "paint";
		this.item_hash[0, 7, 0].num = 3;
		this.item_hash[0, 7, 0].type = "engine";
		this.item_hash[0, 7, 2].num = 3;
		this.item_hash[0, 7, 2].type = "body";
		this.item_hash[0, 8, 0].num = 3;
		this.item_hash[0, 8, 0].type = "head";
		this.item_hash[0, 8, 2].num = 4;
		this.item_hash[0, 8, 2].type = "body";
		this.item_hash[0, 9, 0].num = 6;
		this.item_hash[0, 9, 0].type = "paint";
		this.item_hash[0, 9, 2].num = 4;
		this.item_hash[0, 9, 2].type = "wing";
		this.item_hash[0, 10, 0].num = 7;
		this.item_hash[0, 10, 0].type = "paint";
		this.item_hash[0, 10, 2].num = 4;
		this.item_hash[0, 10, 2].type = "engine";
		this.item_hash[0, 11, 0].num = 8;
		this.item_hash[0, 11, 0].type = "paint";
		this.item_hash[0, 11, 2].num = 4;
		this.item_hash[0, 11, 2].type = "head";
	}

	/// <summary>
	/// Key names do not always match field names: num_version_up is stored as "max_sector", sp_comp
	/// as "tutorial" and pt_time as "beginning". Renaming a key orphans existing saves. The method
	/// ends by loading stage records and event flags, which needs pl_table_create and
	/// create_event_table to have run.
	/// </summary>
	public void setting_game_informaion_load()
	{
		this.max_i_head = EncryptedPlayerPrefs.GetInt("max_i_head");
		this.max_i_body = EncryptedPlayerPrefs.GetInt("max_i_body");
		this.max_i_wing = EncryptedPlayerPrefs.GetInt("max_i_wing");
		this.max_i_engine = EncryptedPlayerPrefs.GetInt("max_i_engine");
		this.dc = EncryptedPlayerPrefs.GetInt("d_count");
		this.time_gate = EncryptedPlayerPrefs.GetInt("tb_count");
		this.play_time = EncryptedPlayerPrefs.GetInt("play_time");
		this.ls_num = EncryptedPlayerPrefs.GetInt("setl_p");
		this.num_version_up = EncryptedPlayerPrefs.GetInt("max_sector");
		this.sel_body = EncryptedPlayerPrefs.GetInt("sel_i_body");
		this.sel_head = EncryptedPlayerPrefs.GetInt("sel_i_head");
		this.sel_wing = EncryptedPlayerPrefs.GetInt("sel_i_wing");
		this.sel_engine = EncryptedPlayerPrefs.GetInt("sel_i_engine");
		this.select_particle_index = EncryptedPlayerPrefs.GetInt("select_particle_engin");
		this.cl_body = EncryptedPlayerPrefs.GetString("body_paint");
		this.cl_head = EncryptedPlayerPrefs.GetString("head_paint");
		this.cl_lwing = EncryptedPlayerPrefs.GetString("lwing_paint");
		this.cl_rwing = EncryptedPlayerPrefs.GetString("rwing_paint");
		this.cl_engine = EncryptedPlayerPrefs.GetString("engine_paint");
		this.pt_time = EncryptedPlayerPrefs.GetFloat("beginning");
		this.sp_comp = EncryptedPlayerPrefs.GetString("tutorial");
		// Any nonzero stored value turns a toggle on; only 0 turns it off.
		if (EncryptedPlayerPrefs.GetInt("vibrate") == 0)
		{
			this.is_vibrate = false;
		}
		else
		{
			this.is_vibrate = true;
		}
		if (EncryptedPlayerPrefs.GetInt("sound_c") == 0)
		{
			this.is_sound = false;
		}
		else
		{
			this.is_sound = true;
		}
		if (EncryptedPlayerPrefs.GetInt("music") == 0)
		{
			this.is_music = false;
		}
		else
		{
			this.is_music = true;
		}
		if (EncryptedPlayerPrefs.GetInt("joystic_on") == 0)
		{
			this.is_useJoystic = false;
		}
		else
		{
			this.is_useJoystic = true;
		}
		if (EncryptedPlayerPrefs.GetInt("stage_camera_mod") == 0)
		{
			this.is_stage_camera_hero = false;
		}
		else
		{
			this.is_stage_camera_hero = true;
		}
		this.se_val = EncryptedPlayerPrefs.GetFloat("joystic_se");
		this.point = EncryptedPlayerPrefs.GetInt("paint_point");
		this.d_crash = EncryptedPlayerPrefs.GetInt("d_crash");
		this.d_fall = EncryptedPlayerPrefs.GetInt("d_fall");
		this.d_o2 = EncryptedPlayerPrefs.GetInt("d_o2");
		this.d_dethb = EncryptedPlayerPrefs.GetInt("d_dethb");
		this.time_sleep_count = EncryptedPlayerPrefs.GetInt("time_sleep_count");
		this.is_intgame = EncryptedPlayerPrefs.GetInt("is_intgame");
		this.pl_table_load();
		this.load_event_table();
	}

	/// <summary>
	/// Writes only the option toggles, se_val and is_intgame from memory; progress, parts, paints
	/// and the stage and event tables keep their stored values.
	/// </summary>
	public void reset_save_game()
	{
		if (!this.is_useJoystic)
		{
			EncryptedPlayerPrefs.SetInt("joystic_on", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("joystic_on", 1);
		}
		if (!this.is_stage_camera_hero)
		{
			EncryptedPlayerPrefs.SetInt("stage_camera_mod", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("stage_camera_mod", 1);
		}
		if (!this.is_music)
		{
			EncryptedPlayerPrefs.SetInt("music", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("music", 1);
		}
		if (!this.is_sound)
		{
			EncryptedPlayerPrefs.SetInt("sound_c", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("sound_c", 1);
		}
		if (!this.is_vibrate)
		{
			EncryptedPlayerPrefs.SetInt("vibrate", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("vibrate", 1);
		}
		EncryptedPlayerPrefs.SetFloat("joystic_se", this.se_val);
		EncryptedPlayerPrefs.SetInt("is_intgame", this.is_intgame);
	}

	/// <summary>
	/// Mirrors setting_game_informaion_load key for key and stores toggles as 0 or 1. It then saves
	/// stage records and event flags, so sp_event and p_stage_info must be allocated.
	/// </summary>
	public void setting_game_informaion_save()
	{
		EncryptedPlayerPrefs.SetInt("max_i_head", this.max_i_head);
		EncryptedPlayerPrefs.SetInt("max_i_body", this.max_i_body);
		EncryptedPlayerPrefs.SetInt("max_i_wing", this.max_i_wing);
		EncryptedPlayerPrefs.SetInt("max_i_engine", this.max_i_engine);
		EncryptedPlayerPrefs.SetInt("d_count", this.dc);
		EncryptedPlayerPrefs.SetInt("tb_count", this.time_gate);
		EncryptedPlayerPrefs.SetInt("play_time", this.play_time);
		EncryptedPlayerPrefs.SetInt("setl_p", this.ls_num);
		EncryptedPlayerPrefs.SetInt("max_sector", this.num_version_up);
		EncryptedPlayerPrefs.SetInt("sel_i_body", this.sel_body);
		EncryptedPlayerPrefs.SetInt("sel_i_head", this.sel_head);
		EncryptedPlayerPrefs.SetInt("sel_i_wing", this.sel_wing);
		EncryptedPlayerPrefs.SetInt("sel_i_engine", this.sel_engine);
		EncryptedPlayerPrefs.SetInt("select_particle_engin", this.select_particle_index);
		EncryptedPlayerPrefs.SetString("body_paint", this.cl_body);
		EncryptedPlayerPrefs.SetString("head_paint", this.cl_head);
		EncryptedPlayerPrefs.SetString("lwing_paint", this.cl_lwing);
		EncryptedPlayerPrefs.SetString("rwing_paint", this.cl_rwing);
		EncryptedPlayerPrefs.SetString("engine_paint", this.cl_engine);
		EncryptedPlayerPrefs.SetFloat("beginning", this.pt_time);
		EncryptedPlayerPrefs.SetString("tutorial", this.sp_comp);
		if (!this.is_vibrate)
		{
			EncryptedPlayerPrefs.SetInt("vibrate", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("vibrate", 1);
		}
		if (!this.is_sound)
		{
			EncryptedPlayerPrefs.SetInt("sound_c", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("sound_c", 1);
		}
		if (!this.is_music)
		{
			EncryptedPlayerPrefs.SetInt("music", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("music", 1);
		}
		if (!this.is_useJoystic)
		{
			EncryptedPlayerPrefs.SetInt("joystic_on", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("joystic_on", 1);
		}
		if (!this.is_stage_camera_hero)
		{
			EncryptedPlayerPrefs.SetInt("stage_camera_mod", 0);
		}
		else
		{
			EncryptedPlayerPrefs.SetInt("stage_camera_mod", 1);
		}
		EncryptedPlayerPrefs.SetFloat("joystic_se", this.se_val);
		EncryptedPlayerPrefs.SetInt("paint_point", this.point);
		EncryptedPlayerPrefs.SetInt("d_crash", this.d_crash);
		EncryptedPlayerPrefs.SetInt("d_fall", this.d_fall);
		EncryptedPlayerPrefs.SetInt("d_o2", this.d_o2);
		EncryptedPlayerPrefs.SetInt("d_dethb", this.d_dethb);
		EncryptedPlayerPrefs.SetInt("time_sleep_count", this.time_sleep_count);
		EncryptedPlayerPrefs.SetInt("is_intgame", this.is_intgame);
		this.pl_table_save();
		this.save_event_table();
	}

	/// <summary>
	/// Used only when reading; pl_table_save serializes without it. Only the type name is compared,
	/// and assemblyName is ignored.
	/// </summary>
	private sealed class stage_info_binder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = typeof(player_inf.p_stage_inf);
			if (typeName != type.FullName)
			{
				throw new SerializationException("Unexpected type in saved stage data: " + typeName);
			}
			return type;
		}
	}

	/// <summary>
	/// Backing field for Instance; it stays null until the first access.
	/// </summary>
	private static game_global _instance = null;

	/// <summary>
	/// Set true by event_ch when the deathless all-clear with all part fields at 0 is first
	/// reached; nothing here resets it.
	/// </summary>
	public bool fromstage_timewarp;

	/// <summary>
	/// Persisted under "joystic_se"; the 0.5 holds only until setting_game_informaion_load replaces
	/// it.
	/// </summary>
	public float se_val = 0.5f;

	public int select_particle_index;

	public bool sp_flag;

	public int sel_sector;

	public bool is_useJoystic;

	public int is_intgame;

	public int time_sleep_count;

	public int d_crash;

	public int d_fall;

	public int d_o2;

	public int d_dethb;

	/// <summary>
	/// Defaults to true, but the stored "stage_camera_mod" value replaces it on load.
	/// </summary>
	public bool is_stage_camera_hero = true;

	/// <summary>
	/// Indexed as [row, sector, stage] with the size set by hash_table_create; hash_table_load
	/// fills only row 0.
	/// </summary>
	public item_information.item_i[,,] item_hash;

	public int point;

	/// <summary>
	/// Indexed as [row, sector, stage]; only row 0 is saved, loaded and checked by event_ch.
	/// </summary>
	public player_inf.p_stage_inf[,,] p_stage_info;

	/// <summary>
	/// A true slot suppresses its check and report in event_ch.
	/// </summary>
	public bool[] sp_event;

	/// <summary>
	/// Stored under the "max_sector" key; hash_table_load treats it as the index of the last sector
	/// to mark.
	/// </summary>
	public int num_version_up;

	/// <summary>
	/// Stored as "setl_p"; hash_table_load uses it as the count of stages to mark in sector
	/// num_version_up.
	/// </summary>
	public int ls_num;

	public int s_time;

	public int sel_stage;

	public string sp_comp;

	public string cl_body;

	public string cl_head;

	public string cl_lwing;

	public string cl_rwing;

	public string cl_engine;

	public int sel_head;

	public int sel_body;

	public int sel_wing;

	public int sel_engine;

	/// <summary>
	/// Sizes every table and most loops here. ch_nomalclear, reportprogress and the slot 18 check
	/// in event_ch hard-code sector 12, so this value must stay at least 13.
	/// </summary>
	public int max_sector = 13;

	public int max_i_head;

	public int max_i_body;

	public int max_i_wing;

	public int max_i_engine;

	public int play_time;

	public int dc;

	public int time_gate;

	public Color[] shop_colors;

	public int shop_num;

	public float pt_time;

	/// <summary>
	/// These toggles default to true, but setting_game_informaion_load overwrites them from stored
	/// values.
	/// </summary>
	public bool is_vibrate = true;

	public bool is_sound = true;

	public bool is_music = true;
}
